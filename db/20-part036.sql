-- Parts 036-038, 029, 030: the rate table, the waste and sewage fee tables of the year and the
-- household lists. Dates of a fee period are dates; issue and cancellation dates are 'dd.mm.yyyy' text.

-- rates of a kind (skratka: SMK waste, SME sewage, VER public space ...) loaded by NaplnKoef into G_A_*
create table if not exists koef (
	rok char(4), skratka varchar(5), druh varchar(10), popis varchar(60), pzakl numeric(12,4), ppodn numeric(12,4),
	pobyv numeric(12,4), param1 numeric(12,4), param2 numeric(12,4));

-- waste fee of 2026 (G_FORMAT[0] = odpady + G_ROK)
create table if not exists odpady2026 (
	tmst varchar(30) primary key, rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10),
	prav varchar(3) default '.F.', ulica varchar(60), datvyst varchar(10) default '', od1 date, do1 date,
	typ_odpad varchar(60) default '', pocet numeric(12,2) default 0, mnozstvo numeric(12,2) default 0,
	stolicky numeric(12,2) default 0, sadzba numeric(12,4) default 0, p_dan numeric(12,2) default 0,
	uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0,
	ulava numeric(12,2) default 0, poplatok numeric(12,2) default 0, poplatok1 numeric(12,2) default 0,
	poplatok2 numeric(12,2) default 0, datstorno varchar(10) default '', pozn varchar(254) default '',
	plomba varchar(20) default '', korekcia varchar(3) default '.F.', cfaktury varchar(20) default '',
	pocetnadob numeric(6) default 0, pocet25 numeric(8,2) default 0, pocetnad numeric(6) default 0,
	poc_nadob numeric(6) default 0, odberatel varchar(20) default '', cmbpripojenie varchar(20) default '',
	odbmiesto varchar(60) default '');
-- the containers and streets that the register's Telverel checks (part 008) read
alter table odpady2026 add column if not exists lozkokap numeric(10) default 0;
alter table odpady2026 add column if not exists id_ulica numeric(10) default 0;

-- members of a household of a waste fee row (its tmst in vla_tmst), with their stay (datumod1, datumdo1), as 038's Weldator list reads them
create table if not exists odpady_zoznam2026 (
	vla_tmst varchar(30), priezv varchar(60), meno varchar(40), datnar varchar(10), rc varchar(20), ulica varchar(60),
	poznamka varchar(254), idzoznam serial primary key);
do $$ begin if exists (select 1 from information_schema.columns where table_name = 'odpady_zoznam2026' and column_name = 'tmst')
	then alter table odpady_zoznam2026 rename column tmst to vla_tmst; end if; end $$;
alter table odpady_zoznam2026 add column if not exists datumod1 varchar(10), add column if not exists datumdo1 varchar(10);

-- sewage and water fee of 2026 (stocne + G_ROK): meter readings of four periods, the paid flags (A/N) of water and
-- sewage per period, the amounts per period and the totals
create table if not exists stocne2026 (
	tmst varchar(30) primary key, rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10),
	prav varchar(3) default '.F.', ulica varchar(60), korekcia varchar(3) default '.F.', sctk varchar(3) default '.F.',
	pocstav numeric(12,2) default 0, konstav numeric(12,2) default 0, konstav1 numeric(12,2) default 0,
	konstav2 numeric(12,2) default 0, konstav3 numeric(12,2) default 0, pocet numeric(12,2) default 0,
	pocet1 numeric(12,2) default 0, pocet2 numeric(12,2) default 0, pocet3 numeric(12,2) default 0,
	platvodne1 char(1) default 'N', platvodne2 char(1) default 'N', platvodne3 char(1) default 'N', platvodne4 char(1) default 'N',
	platstocne1 char(1) default 'N', platstocne2 char(1) default 'N', platstocne3 char(1) default 'N', platstocne4 char(1) default 'N',
	vodne numeric(12,2) default 0, vodne1 numeric(12,2) default 0, vodne2 numeric(12,2) default 0, vodne3 numeric(12,2) default 0,
	stocne numeric(12,2) default 0, stocne1 numeric(12,2) default 0, stocne2 numeric(12,2) default 0, stocne3 numeric(12,2) default 0,
	vodsto numeric(12,2) default 0, vodsto1 numeric(12,2) default 0, vodsto2 numeric(12,2) default 0, vodsto3 numeric(12,2) default 0,
	p_dan numeric(12,2) default 0, uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0,
	pokuty numeric(12,2) default 0, uhrpok numeric(12,2) default 0, zvyspok numeric(12,2) default 0, spolu numeric(12,2) default 0);

-- relief and surcharge percentages and the surcharge of the Dravelin, EvlaDor and Elberel waste windows
alter table odpady2026 add column if not exists perc numeric(6,2) default 0;
-- the Beltabex form's period of a partial fee (alikvod, alikvdo), dates like od1 and do1
alter table odpady2026 add column if not exists alikvod date, add column if not exists alikvdo date;
alter table odpady2026 add column if not exists perc30 numeric(6,2) default 0;
alter table odpady2026 add column if not exists prirazka numeric(12,2) default 0;

-- the Dravelin sewage window: persons of the water and sewage flat charges, the septic tank, the two periods and their days
alter table stocne2026 add column if not exists mnozstvo numeric(12,2) default 0;
alter table stocne2026 add column if not exists mnozstvo1 numeric(12,2) default 0;
alter table stocne2026 add column if not exists mnozstvo_zumpa numeric(12,2) default 0;
alter table stocne2026 add column if not exists sadzba_zumpa numeric(12,4) default 0;
alter table stocne2026 add column if not exists spolu_zumpa numeric(12,2) default 0;
alter table stocne2026 add column if not exists obdobieod1 date;
alter table stocne2026 add column if not exists obdobiedo1 date;
alter table stocne2026 add column if not exists obdobieod2 date;
alter table stocne2026 add column if not exists obdobiedo2 date;
alter table stocne2026 add column if not exists pocmesiacov1 numeric(6) default 0;
alter table stocne2026 add column if not exists pocmesiacov2 numeric(6) default 0;

-- the Dorvelix and Beltabex waste windows: second rate, previous fee, bin and storage fees, persons with relief, kind, counts
alter table odpady2026 add column if not exists sadzba1 numeric(12,4) default 0;
alter table odpady2026 add column if not exists povpopl numeric(12,2) default 0;
alter table odpady2026 add column if not exists poplnadoba numeric(12,2) default 0;
alter table odpady2026 add column if not exists popluloz numeric(12,2) default 0;
alter table odpady2026 add column if not exists pokuty numeric(12,2) default 0;
alter table odpady2026 add column if not exists druh varchar(10) default '';
alter table odpady2026 add column if not exists poceta numeric(6) default 0;
alter table odpady2026 add column if not exists pocetb numeric(6) default 0;
alter table odpady2026 add column if not exists druhnadoby varchar(20) default '';
alter table odpady2026 add column if not exists uhrpok numeric(12,2) default 0;
alter table odpady2026 add column if not exists zvyspok numeric(12,2) default 0;

-- the EvlaDor sewage window: per row of the period the persons, volume, flat rate, period and flat charge, the water and sewage check boxes
alter table stocne2026 add column if not exists osob numeric(6) default 0;
alter table stocne2026 add column if not exists objem numeric(12,2) default 0;
alter table stocne2026 add column if not exists psadzba numeric(12,4) default 0;
alter table stocne2026 add column if not exists pod date;
alter table stocne2026 add column if not exists pdo date;
alter table stocne2026 add column if not exists pausal numeric(12,2) default 0;
alter table stocne2026 add column if not exists chkvodne varchar(3) default '.F.';
alter table stocne2026 add column if not exists chkstocne varchar(3) default '.F.';
alter table stocne2026 add column if not exists osob1 numeric(6) default 0;
alter table stocne2026 add column if not exists objem1 numeric(12,2) default 0;
alter table stocne2026 add column if not exists psadzba1 numeric(12,4) default 0;
alter table stocne2026 add column if not exists pod1 date;
alter table stocne2026 add column if not exists pdo1 date;
alter table stocne2026 add column if not exists pausal1 numeric(12,2) default 0;
alter table stocne2026 add column if not exists chkvodne1 varchar(3) default '.F.';
alter table stocne2026 add column if not exists chkstocne1 varchar(3) default '.F.';
alter table stocne2026 add column if not exists osob2 numeric(6) default 0;
alter table stocne2026 add column if not exists objem2 numeric(12,2) default 0;
alter table stocne2026 add column if not exists psadzba2 numeric(12,4) default 0;
alter table stocne2026 add column if not exists pod2 date;
alter table stocne2026 add column if not exists pdo2 date;
alter table stocne2026 add column if not exists pausal2 numeric(12,2) default 0;
alter table stocne2026 add column if not exists chkvodne2 varchar(3) default '.F.';
alter table stocne2026 add column if not exists chkstocne2 varchar(3) default '.F.';
alter table stocne2026 add column if not exists osob3 numeric(6) default 0;
alter table stocne2026 add column if not exists objem3 numeric(12,2) default 0;
alter table stocne2026 add column if not exists psadzba3 numeric(12,4) default 0;
alter table stocne2026 add column if not exists pod3 date;
alter table stocne2026 add column if not exists pdo3 date;
alter table stocne2026 add column if not exists pausal3 numeric(12,2) default 0;
alter table stocne2026 add column if not exists chkvodne3 varchar(3) default '.F.';
alter table stocne2026 add column if not exists chkstocne3 varchar(3) default '.F.';

-- the DraroTor waste window: the house number and kind it saves
alter table odpady2026 add column if not exists supcis numeric(10) default 0;

-- contracts of 2026 (zmluvy + G_ROK): the Torrolin window (fee, relief, purpose, variable symbol) and the contract
-- window of part 037 (parties, subject, six periods of area x rate, validity)
create table if not exists zmluvy2026 (
	tmst varchar(30) primary key, rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10),
	prav varchar(3) default '.F.', ulica varchar(60), korekcia varchar(3) default '.F.', vs varchar(20) default '',
	poplatok numeric(12,2) default 0, ulava numeric(12,2) default 0, ulava_perc numeric(6,2) default 0, pov_ucel varchar(60) default '',
	p_dan numeric(12,2) default 0, uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0,
	pokuty numeric(12,2) default 0, uhrpok numeric(12,2) default 0, zvyspok numeric(12,2) default 0, supisne numeric(10) default 0,
	evc varchar(20) default '', predmet varchar(254) default '', druh varchar(10) default '', cis_druh varchar(10) default '',
	popis_druh varchar(60) default '', oddelenie varchar(20) default '', dodatok varchar(3) default '.F.', vymera numeric(13,2) default 0,
	sadzba numeric(12,3) default 0, platnod date, platndo date, platzml date, dat_podpis date, prev_prav date, pov_dat date,
	pozn varchar(254) default '', pov_evc varchar(20) default '', parccislo varchar(60) default '', celk_cena numeric(13,2) default 0,
	perc1 numeric(13,2) default 0, perc2 numeric(13,2) default 0, zpnazov varchar(60) default '', zpico varchar(12) default '',
	zpulica varchar(60) default '', zpmesto varchar(60) default '', zpnazov1 varchar(60) default '', zpico1 varchar(12) default '',
	zpulica1 varchar(60) default '', zpmesto1 varchar(60) default '',
	od1 date, do1 date, vymera1 numeric(13,2) default 0, sadzba1 numeric(12,3) default 0, sum1 numeric(13,2) default 0,
	od2 date, do2 date, vymera2 numeric(13,2) default 0, sadzba2 numeric(12,3) default 0, sum2 numeric(13,2) default 0,
	od3 date, do3 date, vymera3 numeric(13,2) default 0, sadzba3 numeric(12,3) default 0, sum3 numeric(13,2) default 0,
	od4 date, do4 date, vymera4 numeric(13,2) default 0, sadzba4 numeric(12,3) default 0, sum4 numeric(13,2) default 0,
	od5 date, do5 date, vymera5 numeric(13,2) default 0, sadzba5 numeric(12,3) default 0, sum5 numeric(13,2) default 0,
	od6 date, do6 date, vymera6 numeric(13,2) default 0, sadzba6 numeric(12,3) default 0, sum6 numeric(13,2) default 0);

-- the accounting database's contracts, whose house number (pc) the Torrolin list shows by the fee row (iddap = tmst)
create table if not exists uctzdroj.zmluvy (iddap varchar(30), pc numeric(10));

-- the constant symbols (KS) of the waste, sewage and contract fees in the accounting code list; new fee rows take them
insert into uctzdroj.cispopl (rok, ks, kspopl, nazov, popis, p_udal, p_umd, pol, zdroj, prog, hsro, ana)
	select v.* from (values
		('2026', 'odpady', '32', 'Odpady', 'Poplatok za komunálne odpady', '633', '318', '133', '41', '0', '', ''),
		('2026', 'stocne', '38', 'Stočné', 'Vodné a stočné', '633', '318', '223', '41', '0', '', ''),
		('2026', 'zmluvy', '45', 'Zmluvy', 'Nájomné zo zmlúv', '633', '318', '212', '41', '0', '', '')) v(rok, ks, kspopl, nazov, popis, p_udal, p_umd, pol, zdroj, prog, hsro, ana)
	where not exists (select 1 from uctzdroj.cispopl c where c.rok = v.rok and c.ks = v.ks);

-- the EvlaDor sewage window's save (meter, connection, invoices and their dates, deduction dates) and the Beltabex
-- sewage invoices of three periods (number and issue date); dates written as 'dd.mm.yyyy' text
alter table stocne2026 add column if not exists dico varchar(12) default '';
alter table stocne2026 add column if not exists vyrcislo varchar(30) default '';
alter table stocne2026 add column if not exists datmontaze varchar(10) default '';
alter table stocne2026 add column if not exists datpripojky varchar(10) default '';
alter table stocne2026 add column if not exists doklad varchar(30) default '';
alter table stocne2026 add column if not exists obdobie varchar(30) default '';
alter table stocne2026 add column if not exists odbmiesto varchar(60) default '';
alter table stocne2026 add column if not exists pozn varchar(254) default '';
alter table stocne2026 add column if not exists supcis numeric(10) default 0;
alter table stocne2026 add column if not exists splatnost varchar(10) default '';
alter table stocne2026 add column if not exists datvyst varchar(10) default '';
alter table stocne2026 add column if not exists cfaktury varchar(20) default '';
alter table stocne2026 add column if not exists datfaktury varchar(10) default '';
alter table stocne2026 add column if not exists datodcit varchar(10) default '';
alter table stocne2026 add column if not exists cfaktury1 varchar(20) default '';
alter table stocne2026 add column if not exists datfaktury1 varchar(10) default '';
alter table stocne2026 add column if not exists datodcit1 varchar(10) default '';
alter table stocne2026 add column if not exists datvyst1 date;
alter table stocne2026 add column if not exists cfaktury2 varchar(20) default '';
alter table stocne2026 add column if not exists datfaktury2 varchar(10) default '';
alter table stocne2026 add column if not exists datodcit2 varchar(10) default '';
alter table stocne2026 add column if not exists datvyst2 date;
alter table stocne2026 add column if not exists cfaktury3 varchar(20) default '';
alter table stocne2026 add column if not exists datfaktury3 varchar(10) default '';
alter table stocne2026 add column if not exists datodcit3 varchar(10) default '';
alter table stocne2026 add column if not exists datvyst3 date;

-- the Beltabex sewage window's three periods: the amount and the period text of each invoice
alter table stocne2026 add column if not exists obdobie1 varchar(30) default '';
alter table stocne2026 add column if not exists obdobie2 varchar(30) default '';
alter table stocne2026 add column if not exists obdobie3 varchar(30) default '';

-- the accounting book that the sewage invoices are written into (038 Zapis_fakturu -> zapFAK_VELRIFEN -> part 025's
-- zapisFAK, zapPOLFAK, zapTRANS_HL, zapisPOL): the banks, the due days and the owner's ICO of the accounting
-- installation, the issued invoices (PREDPISY) and their items (POLOZKY) in the columns' positional order the inserts use
create table if not exists uctzdroj.banky (ban_dd varchar(5), ban_kod varchar(10), ban_naz varchar(60), ban_ucet varchar(34));
insert into uctzdroj.banky select 'BA2', '0900', 'Banka obce', 'SK0000000000000000000002' where not exists (select 1 from uctzdroj.banky where ban_dd='BA2');
alter table uctzdroj.vlasql add column if not exists f_spla varchar(5) default '14';
alter table uctzdroj.vlasql add column if not exists ico_vla varchar(12) default '00000001';
create table if not exists uctzdroj.predpisy (id varchar(20), typ varchar(3), dd varchar(3), stavuhr varchar(3), evc varchar(10),
	objed varchar(20), akcia varchar(11), varsym varchar(20), konsym varchar(10), dat_vys varchar(10), dat_spl varchar(10),
	dat_pln varchar(10), textfa text, poznfa text, podnik varchar(40), ico varchar(12), fu varchar(5), sk_tot numeric(14,2),
	uhradene numeric(14,2), kuhrade numeric(14,2), bkod varchar(4), banka varchar(60), bucet varchar(34), spesym varchar(10),
	tefa text, hs varchar(10), dokuhr varchar(20), datuhr varchar(10), zal_total numeric(14,2), automat varchar(3), dph numeric(14,2),
	typ_fpz varchar(3), dat_prij varchar(10), valuta numeric(12,2), mena varchar(3), atext varchar(60), neuct varchar(3),
	dat_hk varchar(10), idfaro varchar(20), x2 varchar(10), x3 varchar(10), x4 varchar(10), x5 varchar(10), x6 varchar(10),
	x7 varchar(10), x8 varchar(10), x9 varchar(10), x10 varchar(10));
create table if not exists uctzdroj.polozky (typ varchar(3), idvl varchar(20), idpredp varchar(20), kod varchar(20), polozka varchar(40),
	dph varchar(5), mnozstvo numeric(8,2), mj varchar(5), jed_cena numeric(12,2), celkom numeric(12,2), umd varchar(20), udal varchar(20),
	poradie numeric(3), pozn varchar(60), suma_zret numeric(12,2), idpar varchar(20), parco varchar(20), hs_md varchar(10), hs_dal varchar(10),
	pocs numeric(8), kons numeric(8), valuta numeric(12,2), mena varchar(3), akcia varchar(11), dphupl varchar(3), ico numeric(12), cispol varchar(10));
-- the invoices' accounts, bank and constant symbol (read by VYB_PARAM from the setting SpracujIni)
insert into paramsamo (kod, a_rok, hodnota, rok) select 'SpracujIni', '2026', '<BANKA>BA2</BANKA><KONSYM>0308</KONSYM><UMD>311 000</UMD><UDAL>600 000</UDAL>', '2026'
	where not exists (select 1 from paramsamo where kod='SpracujIni');
