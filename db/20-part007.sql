-- Part 007 (EmailDLL), 032 (FishingForms), 035 (BrilaRio): their tables of 2026 and the rows they need.

-- journal of what was sent to the TELVEREL waste register (EmailDLL.Telverel_Zurnal_MIM)
create table if not exists telverel_zurnal (
	tmst varchar(30), pouzivatel varchar(20), rezim varchar(10), zdroj varchar(60), stav varchar(20), errorcode numeric(10),
	idsubjekterp numeric(12), idodpadovanadoba numeric(12), idnehnutelnost numeric(12), popis varchar(100), platnost varchar(5),
	datumod varchar(20), datumdo varchar(20), datum timestamp default localtimestamp(0));

-- addresses of the properties (UTILDZN.Napln_EO_ULICA)
create table if not exists eo_ulica (
	id numeric(12) primary key, ulica varchar(60), oc varchar(10), sc varchar(10), obec varchar(60), psc varchar(10),
	cast_obce varchar(60), typ varchar(30), oc_pismeno varchar(5));

-- fishing permits (FishingForms.W_Rybarsky133), fee code 133
create table if not exists rybarsky2026 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), prav varchar(3), ks varchar(10),
	ciskon varchar(20), evc_zaznam_d varchar(20), combopopis varchar(30), datum varchar(10), poplatok numeric(12,2),
	ulavaperc numeric(6,2) default 0, ulava numeric(12,2) default 0, p_dan numeric(12,2) default 0, uhrp_dan numeric(12,2) default 0,
	zvysp_dan numeric(12,2) default 0, pokuty numeric(12,2) default 0, uhrpok numeric(12,2) default 0, zvyspok numeric(12,2) default 0,
	spolu numeric(12,2) default 0, pozn varchar(254), sadzba numeric(12,2) default 0, cislo numeric(10), cspisu varchar(30),
	datplatod varchar(10), datplatdo varchar(10), cis_op varchar(20), rok varchar(4), vydal varchar(60), chkstraz varchar(3),
	chkdieta varchar(3), dieta varchar(60), popis_ws varchar(100), typ_ws varchar(30), id_upvs varchar(60), datumpodania varchar(20),
	caspodania varchar(10), formavystupu varchar(30), datumprevzatia varchar(20), datumnotifikacie varchar(20),
	primary key (rodcis, rodcis1));

-- nursery fees by month (W_JasleDS)
create table if not exists jasle2026 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), prav varchar(3), ks varchar(10),
	p_dan numeric(12,2) default 0, uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0,
	primary key (rodcis, rodcis1));
do $$ begin
	for i in 1..12 loop
		execute format('alter table jasle2026 add column if not exists datumod%1$s date, add column if not exists datumdo%1$s date,
			add column if not exists pocdni%1$s numeric(3) default 0, add column if not exists pausal%1$s numeric(12,2) default 0,
			add column if not exists strava%1$s numeric(12,2) default 0, add column if not exists celkom%1$s numeric(12,2) default 0', i);
	end loop;
end $$;

insert into uctzdroj.cispopl (rok, ks, kspopl, nazov) values ('2026', '133', 'RYB', 'Rybárske lístky'), ('2026', 'JAS', 'JAS', 'Jasle')
	on conflict do nothing;
insert into uctzdroj.paramsam (kod, hodnota) values ('IRSP_DAP_MENO', ''), ('IRSP_DAP_HESLO', '') on conflict do nothing;

-- the document register of the accounting database: e-filings (EmailDLL.WS_R5_*)
create table if not exists uctzdroj.dms_metadata (id numeric(12) primary key, id_ext_app numeric(12));
create table if not exists uctzdroj.dms_metadata_ext (iddms numeric(12), id_podanie varchar(60));

-- the office's bank accounts by fee code (KS as "<31>") and validity, for the PAY by square code (EmailDLL.QRCode_PayBySquare)
create table if not exists cisbanucet (tmst varchar(30), ucet varchar(40), banka varchar(60), popis varchar(100));
alter table cisbanucet add column if not exists ks varchar(10), add column if not exists rozdel varchar(40),
	add column if not exists iban varchar(34), add column if not exists bic varchar(11), add column if not exists konsym varchar(4),
	add column if not exists datplatod varchar(10), add column if not exists datplatdo varchar(10) default '';
-- the kinds of the split as the code-list window writes them ("<2><31>")
alter table cisbanucet alter column rozdel type varchar(40);
-- the streets' ids of the dog register (EmailDLL.ZverejneniePesTriedaCifer)
create table if not exists ulice_id (id numeric(10), ulica varchar(60));
