-- Part 014 (the sub-ledger windows): its tables on PostgreSQL. Each column is added when missing, as other parts create some
-- of these tables too (nedopl and uhrady get the columns the windows use); where the program inserts rows without a column list
-- (urok, pokuty, dovpredpis, nv_nedopl, urok1, penale1), the columns
-- stand in the order of those inserts. Dates are kept as dd.mm.yyyy text, logic values as .T./.F., as the windows write them.
-- Loaded by db/up.sh; can be reloaded.
create or replace function pom014_stlpce(t text, a text[]) returns void language plpgsql as $$
declare c text; begin foreach c in array a loop execute format('alter table %I add column if not exists %s', t, c); end loop; end $$;

create table if not exists splatky (tmst varchar(30));
select pom014_stlpce('splatky', array['rodcis numeric(10)', 'rodcis1 numeric(10)', 'pov_rodcis numeric(10)', 'ks varchar(30)', 'prav varchar(3)',
	'priezvisko varchar(100)', 'suma numeric(14,2)', 'splzvysok numeric(14,2)', 'pocet varchar(30)',
	'ciskon varchar(30)'] || array(select unnest(array[format('spl%s numeric(14,2)', i)]) from generate_series(1, 13) i) || array(select unnest(array[format('splzvys%s numeric(14,2)', i)]) from generate_series(1, 13) i) || array(select unnest(array[format('datspl%s varchar(10)', i)]) from generate_series(1, 13) i) || array['preplatok numeric(14,2)',
	'uhrady numeric(14,2)', 'povspl numeric(14,2)', 'ulava numeric(14,2)', 'datstorno varchar(10)', 'a_rok varchar(30)', 'splatkabezprepoctu varchar(3)',
	'id_mcasti numeric(10)', 'datdor varchar(10)', 'datprav1 varchar(10)', 'rok varchar(30)']);
create table if not exists doklady (tmst varchar(30));
select pom014_stlpce('doklady', array['rodcis numeric(10)', 'rodcis1 numeric(10)', 'rodcis2 numeric(10)', 'pov_rodcis numeric(10)', 'ks varchar(30)',
	'prav varchar(3)', 'priezvisko varchar(100)', 'datum varchar(10)', 'datdor varchar(10)', 'datprav varchar(10)', 'datprav1 varchar(10)',
	'cpodania varchar(30)', 'cisdokl varchar(30)', 'sumadokl numeric(14,2)', 'sumauhr numeric(14,2)', 'sumazost numeric(14,2)', 'druhdokl varchar(30)',
	'druhpredpisu varchar(30)', 'popis varchar(100)', 'prijata varchar(3)', 'datposta varchar(10)', 'cisposta varchar(30)', 'datstorno varchar(10)',
	'datpredpis varchar(10)', 'stavregzaznamu varchar(30)', 'typginis varchar(30)', 'pidginis varchar(30)', 'obalka varchar(30)', 'kodobalka numeric(10)',
	'tlactyp varchar(30)', 'byty numeric(14,2)', 'stavby numeric(14,2)', 'pozemky numeric(14,2)', 'pes numeric(14,2)', 'autpred numeric(14,2)',
	'autnevyh numeric(14,2)', 'a_rok varchar(30)', 'idplatobnymodul varchar(30)', 'id_upvs varchar(30)', 'talmelortyp varchar(30)', 'rok varchar(30)',
	'nazov1 varchar(100)', 'ulica varchar(100)']);
create table if not exists penale (tmst varchar(30));
select pom014_stlpce('penale', array['rodcis numeric(10)', 'rodcis1 numeric(10)', 'pov_rodcis numeric(10)', 'ks varchar(30)', 'prav varchar(3)',
	'priezvisko varchar(100)'] || array(select unnest(array[format('pen%s numeric(14,2)', i), format('dsadzba%s numeric(8,3)', i), format('vsadzba%s numeric(8,3)', i), format('datspl%s varchar(10)', i), format('datuhr%s varchar(10)', i), format('dni%s numeric(10)', i), format('i_spl%s varchar(30)', i), format('uhr%s numeric(14,2)', i), format('zo_sumy%s numeric(14,2)', i)]) from generate_series(1, 12) i) || array['sumapen numeric(14,2)',
	'povpenale numeric(14,2)', 'ulava numeric(14,2)', 'uhrady numeric(14,2)', 'zvysok numeric(14,2)', 'autprepocet varchar(3)', 'manprepocet varchar(3)',
	'chkpenale varchar(3)', 'pol_sadzba varchar(3)', 'dvoj_sadzba varchar(3)', 'ibauhradene varchar(3)', 'nulujpenale varchar(3)', 'hromadny varchar(30)',
	'a_rok varchar(30)', 'ciskon varchar(30)', 'cisrozh varchar(30)', 'datprep varchar(10)', 'datrozh varchar(10)', 'datstorno varchar(10)',
	'zuhrady varchar(10)', 'pozn varchar(100)', 'id_mcasti numeric(10)', 'rok varchar(30)']);
-- a new penalty's plan number, amounts and rates start at 0, as its form sums, compares and saves them (its placeholder row names only its key)
do $$ declare c text; begin for c in select column_name from information_schema.columns where table_name = 'penale' and data_type = 'numeric'
	and column_name not in ('rodcis', 'rodcis1', 'id_mcasti') loop execute format('alter table penale alter column %I set default 0', c); end loop; end $$;
create table if not exists urok1 (tmst varchar(30));
select pom014_stlpce('urok1', array['rodcis numeric(10)', 'rodcis1 numeric(10)', 'priezvisko varchar(100)', 'ks varchar(30)', 'prav varchar(3)',
	'pov_rodcis numeric(10)', 'datprep varchar(10)', 'datstorno varchar(10)', 'a_rok varchar(30)', 'sumapen numeric(14,2)', 'uhrady numeric(14,2)',
	'zvysok numeric(14,2)', 'chkpenale varchar(30)', 'autprepocet varchar(3)', 'manprepocet varchar(3)', 'nulujpenale varchar(3)', 'dvoj_sadzba varchar(3)',
	'ibauhradene varchar(3)', 'datum_od varchar(10)', 'povpenale numeric(14,2)', 'ulava numeric(14,2)', 'ciskon varchar(30)', 'hromadny varchar(30)',
	'sumaspl numeric(14,2)', 'datrozh varchar(10)', 'pozn varchar(100)', 'cisrozh varchar(30)', 'indurok varchar(30)', 'rokspl numeric(14,2)',
	'ks1 numeric(10)', 'pol_sadzba varchar(3)', 'id_mcasti numeric(10)', 'rok varchar(30)']);
create table if not exists penale1 (tmst varchar(30));
select pom014_stlpce('penale1', array['rodcis numeric(10)', 'rodcis1 numeric(10)', 'priezvisko varchar(100)', 'ks varchar(30)', 'prav varchar(3)',
	'pov_rodcis numeric(10)', 'datprep varchar(10)', 'datstorno varchar(10)', 'a_rok varchar(30)', 'sumapen numeric(14,2)', 'uhrady numeric(14,2)',
	'zvysok numeric(14,2)', 'chkpenale varchar(30)', 'autprepocet varchar(3)', 'manprepocet varchar(3)', 'nulujpenale varchar(3)', 'dvoj_sadzba varchar(3)',
	'ibauhradene varchar(3)', 'datum_od varchar(10)', 'povpenale numeric(14,2)', 'ulava numeric(14,2)', 'ciskon varchar(30)', 'hromadny varchar(30)',
	'sumaspl numeric(14,2)', 'datrozh varchar(10)', 'pozn varchar(100)', 'cisrozh varchar(30)', 'indurok varchar(30)', 'rokspl numeric(14,2)',
	'ks1 numeric(10)', 'pol_sadzba varchar(3)', 'id_mcasti numeric(10)', 'rok varchar(30)']);
-- the bulk run inserts the kind of interest (indurok) 29th and 'HR' (hromadny) 24th: an earlier load had them swapped with chkpenale and cisrozh
do $$ declare t text; begin foreach t in array array['urok1', 'penale1'] loop
	if (select ordinal_position from information_schema.columns where table_name = t and column_name = 'indurok') = 14 then
		execute format('alter table %I rename indurok to x_indurok', t); execute format('alter table %I rename chkpenale to indurok', t);
		execute format('alter table %I rename x_indurok to chkpenale', t); execute format('alter table %I rename hromadny to x_hromadny', t);
		execute format('alter table %I rename cisrozh to hromadny', t); execute format('alter table %I rename x_hromadny to cisrozh', t);
	end if; end loop; end $$;
create table if not exists urok (tmst varchar(30));
select pom014_stlpce('urok', array['rodcis numeric(10)', 'ks varchar(30)', 'prav varchar(3)',
	'priezvisko varchar(100)'] || array(select unnest(array[format('odl%s numeric(14,2)', i), format('datodl%s varchar(10)', i), format('datod%s varchar(10)', i), format('uperc%s numeric(8,3)', i), format('urok%s numeric(14,2)', i), format('pocdni%s numeric(10)', i)]) from generate_series(1, 12) i) || array['urokcelkom numeric(14,2)',
	'urokuhrady numeric(14,2)', 'urokdatstorno varchar(10)', 'urokzvysok numeric(14,2)', 'povurok numeric(14,2)', 'chkblok varchar(30)',
	'urokulava numeric(14,2)', 'datprep varchar(10)', 'indurok varchar(30)', 'korekcia varchar(3)', 'pov_rodcis numeric(10)', 'id_mcasti numeric(10)',
	'a_rok varchar(30)', 'rodcis1 numeric(10)', 'ciskon varchar(30)', 'rok varchar(30)']);
-- the arrears window's pairing with interest (NedoplOkno Užívateľ 9) reads the remainder as zvysok, urok1's name for it
alter table urok add column if not exists zvysok numeric(14,2) generated always as (urokzvysok) stored;
-- the interest forms save the kind chosen in their list whole ("D4 - štvornásobná diskontná sadzba"; the code reads its first two letters)
alter table urok alter column indurok type varchar(60); alter table urok1 alter column indurok type varchar(60); alter table penale1 alter column indurok type varchar(60);
create table if not exists pokuty (tmst varchar(30));
select pom014_stlpce('pokuty', array['rodcis numeric(10)', 'popis varchar(100)', 'ks varchar(30)', 'prav varchar(3)', 'pokuta numeric(14,2)',
	'datpok varchar(10)', 'datstorno varchar(10)', 'ulava numeric(14,2)', 'a_rok varchar(30)', 'priezvisko varchar(100)', 'uhrady numeric(14,2)',
	'rodcis1 numeric(10)', 'zvysok numeric(14,2)', 'zosumy numeric(14,2)', 'percenta numeric(8,3)', 'datod varchar(10)', 'pocdni numeric(10)',
	'chkdiskont varchar(3)', 'disksadzba numeric(8,3)', 'datdo varchar(10)', 'cisrozh varchar(30)', 'povpokuta numeric(14,2)', 'rodcis2 numeric(10)',
	'id_mcasti numeric(10)', 'chk05 varchar(3)', 'pozn varchar(100)', 'ciskon varchar(30)', 'pocetviet numeric(10)', 'rok varchar(30)']);
create table if not exists dovpredpis (tmst varchar(30));
select pom014_stlpce('dovpredpis', array['rodcis numeric(10)', 'popis varchar(100)', 'ks varchar(30)', 'prav varchar(3)', 'dovpredpis numeric(14,2)',
	'rok varchar(30)', 'datstorno varchar(10)', 'a_rok varchar(30)', 'priezvisko varchar(100)', 'uhrady numeric(14,2)', 'rodcis1 numeric(10)',
	'zvysok numeric(14,2)', 'ulava numeric(14,2)', 'datvyrub varchar(10)', 'povdovpredpis numeric(14,2)', 'rodcis2 varchar(30)', 'ciskon varchar(30)',
	'datrozh varchar(10)', 'cisrozh varchar(30)', 'id_mcasti numeric(10)', 'byty numeric(14,2)', 'stavby numeric(14,2)', 'pozemky numeric(14,2)',
	'pes numeric(14,2)', 'aup numeric(14,2)', 'aun numeric(14,2)', 'preplatok numeric(14,2)']);
create table if not exists nv_nedopl (tmst varchar(30));
select pom014_stlpce('nv_nedopl', array['rodcis numeric(10)', 'popis varchar(100)', 'ks varchar(30)', 'prav varchar(3)', 'nedopl numeric(14,2)',
	'rok varchar(30)', 'datstorno varchar(10)', 'a_rok varchar(30)', 'priezvisko varchar(100)', 'uhrady numeric(14,2)', 'rodcis1 numeric(10)',
	'zvysok numeric(14,2)', 'ulava numeric(14,2)', 'datvyrub varchar(10)', 'povnedopl numeric(14,2)', 'rodcis2 numeric(10)', 'druh varchar(30)',
	'dovod varchar(100)', 'sumaexekucie numeric(14,2)', 'preplatok numeric(14,2)', 'doklad varchar(30)', 'pozn varchar(100)', 'typ varchar(30)',
	'datpar varchar(30)', 'byty numeric(14,2)', 'stavby numeric(14,2)', 'pozemky numeric(14,2)', 'ciskon varchar(30)', 'pes numeric(14,2)',
	'aup numeric(14,2)', 'aun numeric(14,2)', 'cisrozh varchar(30)', 'id_mcasti numeric(10)', 'predpis numeric(12,2)']);
create table if not exists nedopl (tmst varchar(30));
select pom014_stlpce('nedopl', array['rodcis numeric(10)', 'popis varchar(100)', 'ks varchar(30)', 'prav varchar(3)', 'nedopl numeric(14,2)',
	'rok varchar(30)', 'datstorno varchar(10)', 'a_rok varchar(30)', 'priezvisko varchar(100)', 'uhrady numeric(14,2)', 'rodcis1 numeric(10)',
	'zvysok numeric(14,2)', 'ulava numeric(14,2)', 'datvyrub varchar(10)', 'povnedopl numeric(14,2)', 'rodcis2 numeric(10)', 'druh varchar(30)',
	'dovod varchar(100)', 'sumaexekucie numeric(14,2)', 'preplatok numeric(14,2)', 'doklad varchar(30)', 'pozn varchar(100)', 'typ varchar(30)',
	'datpar varchar(30)', 'byty numeric(14,2)', 'stavby numeric(14,2)', 'pozemky numeric(14,2)', 'ciskon varchar(30)', 'pes numeric(14,2)',
	'aup numeric(14,2)', 'aun numeric(14,2)', 'cisrozh varchar(30)', 'id_mcasti numeric(10)']);
create table if not exists uhrady (tmst varchar(30));
select pom014_stlpce('uhrady', array['priezvisko varchar(100)', 'pes numeric(14,2)', 'aup numeric(14,2)', 'aun numeric(14,2)', 'kspopl1 varchar(10)']);
create table if not exists cisnedopl (tmst varchar(30));
select pom014_stlpce('cisnedopl', array['ks varchar(30)', 'druh varchar(30)', 'popis varchar(100)']);
create table if not exists cisdoklady (tmst varchar(30));
select pom014_stlpce('cisdoklady', array['ks varchar(30)', 'druh varchar(30)', 'popis varchar(100)']);
create table if not exists cisdovpredpis (tmst varchar(30));
select pom014_stlpce('cisdovpredpis', array['ks varchar(30)', 'druh varchar(30)', 'popis varchar(100)']);
create table if not exists cispokuta (tmst varchar(30));
select pom014_stlpce('cispokuta', array['ks varchar(30)', 'druh varchar(30)', 'popis varchar(100)']);
create table if not exists cispenale (tmst varchar(30));
select pom014_stlpce('cispenale', array['ks varchar(30)', 'druh varchar(30)', 'popis varchar(100)']);
create table if not exists predpisdodokladu (tmst varchar(30));
select pom014_stlpce('predpisdodokladu', array['rodcis numeric(10)', 'rodcis1 numeric(10)', 'suma numeric(14,2)']);
-- the number of instalments is text to the instalment window (another part may have created it as a number)
do $$ begin
	if (select data_type from information_schema.columns where table_name = 'splatky' and column_name = 'pocet') <> 'character varying' then
		alter table splatky alter column pocet drop default;
		alter table splatky alter column pocet type varchar(30) using trim(pocet::text);
	end if;
end $$;
-- the additional assessment window reads its rodcis2 and cisrozh as text (an earlier load made them numbers)
alter table dovpredpis alter column rodcis2 type varchar(30) using trim(rodcis2::text), alter column cisrozh type varchar(30) using trim(cisrozh::text);
-- the ECB rates (inserted as datumod, datumdo, sadzba, zvys_sadzba); the window orders and keys them by id, which the database gives
create table if not exists sadzbaecb (datumod varchar(10), datumdo varchar(10), sadzba numeric(8,3), zvys_sadzba numeric(8,3));
alter table sadzbaecb add column if not exists id serial;
-- the interest rows of each instalment of the interest (urok1) and penalty (penale1) records of the year (G_UROK_BROWSER, G_PENALE_BROWSER)
create table if not exists urok_browser2026 (vla_tmst varchar(30), rodcis numeric(10), priezvisko varchar(100), ks varchar(30), indurok varchar(30),
	i_splatka varchar(30), zo_sumy numeric(14,2), datspl varchar(10), uhrspl numeric(14,2), datuhr varchar(10), dni numeric(10), dsadzba numeric(8,3),
	vsadzba numeric(8,3), urok numeric(14,2), rok varchar(30));
create table if not exists penale_browser2026 (like urok_browser2026);
alter table urok_browser2026 add column if not exists idbrowser serial;
alter table penale_browser2026 add column if not exists idbrowser serial;
-- the rate table (its discount rate URO/di is kept with these columns too), its columns in the order of the
-- program's insert without names (ZistiDiskontSadzbu: the stamp, skratka, druh, popis, seven numbers, a text and the year)
create table if not exists koef (tmst varchar(30), skratka varchar(5), druh varchar(10), popis varchar(60), pzakl numeric(12,4),
	ppodn numeric(12,4), pobyv numeric(12,4), pperc numeric(12,4), param1 numeric(12,4), param2 numeric(12,4), param3 numeric(12,4),
	pozn varchar(60), rok char(4));
alter table koef add column if not exists tmst varchar(30);
alter table koef add column if not exists pperc numeric(12,4);

-- SQL Server's list of the database's objects, by name compared without case (the program asks whether sadzbaECB exists)
do $$ begin
	if not exists (select 1 from pg_collation where collname = 'tsql_ci') then
		create collation tsql_ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
	end if;
end $$;
create or replace view sysobjects as
	select table_name::text collate tsql_ci as name, case table_type when 'VIEW' then 'V' else 'U' end as xtype
	from information_schema.tables where table_schema = 'public';

insert into sadzbaecb (datumod, datumdo, sadzba, zvys_sadzba)
	select '01.01.2024', '', 4.5, 0 where not exists (select 1 from sadzbaecb);
-- the document kinds of the documents window (the office fills its own; the window needs at least one)
insert into cisdoklady (tmst, ks, druh, popis)
	select '01.01.2000  00:00:00.000', '', '1', 'Rozhodnutie' where not exists (select 1 from cisdoklady);
-- the descriptions the arrears, fines, additional assessment and penalty windows offer (the texts the windows give each kind)
insert into cisnedopl (tmst, ks, druh, popis) select t, '', d, p from (values ('01.01.2000  00:00:00.001', '6', 'Nedoplatok dane/poplatku'),
	('01.01.2000  00:00:00.002', '8', 'Nedoplatok pokuty'), ('01.01.2000  00:00:00.003', '7', 'Nedoplatok sankčného úroku'),
	('01.01.2000  00:00:00.004', '4', 'Nedoplatok úroku'), ('01.01.2000  00:00:00.005', '3', 'Nedoplatok dovyrubeného predpisu')) v (t, d, p)
	where not exists (select 1 from cisnedopl);
insert into cispokuta (tmst, ks, druh, popis) select '01.01.2000  00:00:00.000', '', '', 'Pokuta' where not exists (select 1 from cispokuta);
insert into cisdovpredpis (tmst, ks, druh, popis) select '01.01.2000  00:00:00.000', '', '', 'Dovyrubený predpis' where not exists (select 1 from cisdovpredpis);
insert into cispenale (tmst, ks, druh, popis) select '01.01.2000  00:00:00.000', '', '', 'Sankčný úrok' where not exists (select 1 from cispenale);
-- the mail register (DbPosta, a database of its own: schema posta), its records as the documents window reads them (DokladOkno.KontrolaAdresata.cs)
create schema if not exists posta;
create table if not exists posta.r_zaznam (evc_zaznam_rok numeric(10), rok_dennik numeric(4), pridelene_popis varchar(254), nazov varchar(100),
	ulica_bc varchar(100), psc varchar(10), mesto varchar(100));
-- the same records under the installation's own name of the mail database, which the documents window's registry check names (DokladOkno.Posta.Upvs.cs)
create schema if not exists posta_zalmezo;
create or replace view posta_zalmezo.r_zaznam as select * from posta.r_zaznam;
-- the DMS register of the accounting database: how each document is kept (typ_uloz S: by the DMS server, else the file cesta_fs\subor_fs),
-- which the documents window's DMS command reads (DokladOkno.btnTalmelorDms, Talmelor_DMS)
alter table uctzdroj.dms_metadata add column if not exists typ_uloz varchar(1), add column if not exists cesta_fs varchar(254),
	add column if not exists subor_fs varchar(254);
-- the mail book of DbPosta (POMOCNE.DaP_*): its counters (ACIS, PTO: the outgoing letters), the letters (POSTA) and their recipients
-- (POSTA_PRI) in the order of their inserts; the register's payers keep their deliverer (hro) the documents window writes with a letter
create table if not exists posta.acis (typ varchar(10), cislo numeric(10));
insert into posta.acis (typ, cislo) select 'PTO', 0 where not exists (select 1 from posta.acis where typ = 'PTO');
create table if not exists posta.posta (id varchar(30), typ varchar(1), smer varchar(1), odo_typ varchar(1), odo_cislo varchar(20),
	odo_meno varchar(100), odo_ulica varchar(100), odo_mesto varchar(100), odo_datum varchar(10), cis_pd varchar(20), druh varchar(30),
	cis_aa varchar(20), ter_vyb varchar(10), stavdok varchar(1), text_kor varchar(254), original varchar(1), miesto varchar(30),
	prilohy varchar(254), zas_typ varchar(10), zas_hmot numeric(10), zas_suma numeric(10,2));
-- a letter's delivery date and the document it carries (doklady.tmst), which the documents' delivery date updates (UTILDZN ZapisDatdorDoRegistratury)
alter table posta.posta add column if not exists datdor varchar(10), add column if not exists tmstdokl varchar(30);
create table if not exists posta.posta_pri (id varchar(30), idvl varchar(30), pri_typ varchar(1), pri_cislo varchar(20), pri_meno varchar(100),
	pri_ulica varchar(100), pri_mesto varchar(100), dat_vzniku varchar(10), ter_prevz varchar(10), spo_vyb varchar(1), ter_vybs varchar(10),
	stav varchar(1), pozn varchar(254), presunute_od varchar(30), posledny varchar(1));
alter table evidpopl add column if not exists hro numeric(10);
-- the part of the property tax a payer's fee code stands for (G_ROZDEL), read by the searches of the unknown payer's moves
alter table eskratka add column if not exists rozdel numeric(5);
