-- The program's tables on PostgreSQL (stand-in for its SQL Server databases), in their plainest form;
-- columns from the parts' SQL and field symbols. The main database's tables are in schema public; each
-- other SQL Server database is a schema of its own: SQL_UCTZDROJ -> uctzdroj, GCryptZdroj -> gcryptzdroj
-- (stubs/sql), ## temp tables -> tempdb. Logic values are kept as '.T.'/'.F.', as the parts write them.
-- Loaded by db/up.sh; can be reloaded.

create schema if not exists uctzdroj;

-- payer register
create table if not exists evidpopl (
	tmst varchar(30), rodcis numeric(10) primary key, rc varchar(20), priezvisko varchar(60), meno varchar(40),
	titul varchar(20), prav varchar(3), ulica varchar(60), psc varchar(10), obec varchar(60), telefon varchar(30),
	fax varchar(30), varsym varchar(20), idca numeric(10), idgovis varchar(100), chkdp varchar(3), e_rc varchar(20),
	e_rodcis numeric(10), nazov varchar(100), ico varchar(12), pozn varchar(254));

-- fee/tax table named by G_FORMAT[0] (G_FORMAT_BEZ_ROK[0] + G_ROK): dog tax of 2026
-- (the first 22 columns in the order of PesOkno2013.InsertPesRecord's positional insert)
create table if not exists pes2026 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3),
	ztp_a_n varchar(3), chkvlastnik varchar(3), chkdrzitel varchar(3), pocet numeric(5) default 0, dat_uhryz varchar(10),
	zvys numeric(12,2) default 0, predpis numeric(12,2) default 0, ulava numeric(12,2) default 0, p_dan numeric(12,2) default 0,
	uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0, pozn varchar(254),
	nebezpecny varchar(60), dovuhryz varchar(100), znamka1 varchar(30), vymera numeric(12,2), davka numeric(12,2),
	datvyst timestamp, cfaktury varchar(20), a_ins varchar(30), id_upvs varchar(60), primary key (rodcis, rodcis1));

-- payments (G_DBUHRADY)
create table if not exists uhrady (
	id varchar(30) primary key, tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), ks varchar(10),
	kspopl varchar(10), druh char(2), dd varchar(5), okruh varchar(5), suma numeric(12,2), sumuhr numeric(12,2),
	sumaid numeric(12,2), sumaost numeric(12,2), sumaidpredp numeric(12,2), esuma numeric(12,2), datuhr timestamp,
	datprev timestamp, idparuj varchar(30), idident varchar(30), idpredp varchar(30), idbadc varchar(30),
	stav char(5), popis varchar(100), evc varchar(20), varsym varchar(20), ico varchar(12), podnik varchar(100),
	prav varchar(3), byty numeric(12,2), stavby numeric(12,2), pozemky numeric(12,2), a_rok char(4));

-- arrears
create table if not exists nedopl (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), rodcis2 numeric(10), ks varchar(10), rok char(4),
	a_rok char(4), typ varchar(20), datpar varchar(20), predpis numeric(12,2), zvysok numeric(12,2),
	preplatok numeric(12,2), popis varchar(100), dovod varchar(100), id_mcasti varchar(10), byty numeric(12,2),
	stavby numeric(12,2), pozemky numeric(12,2), pes numeric(12,2), aup numeric(12,2), aun numeric(12,2));

-- parameters of this database
create table if not exists paramsamo (kod varchar(40), a_rok char(4) default '', hodnota varchar(254), primary key (kod, a_rok));

-- journal written by P_Zurnal(cTmst, cUser, nRodcis, cOp, cKind, cTable, nValue)
create table if not exists zurnal (
	tmst varchar(30), pouzivatel varchar(20), rodcis numeric(10), operacia char(1), druh char(1),
	tabulka varchar(40), hodnota numeric(14,2), datum timestamp default localtimestamp(0));

-- accounting database (SQL_UCTZDROJ): fee code list and parameters
create table if not exists uctzdroj.cispopl (
	rok char(4), ks varchar(10), kspopl varchar(10), nazov varchar(100), p_umd varchar(20), p_hsdal varchar(20),
	pol varchar(20), prog varchar(20), zdroj varchar(20), ana varchar(20), hsro varchar(20), primary key (rok, ks));
create or replace view cispopl as select * from uctzdroj.cispopl;
create table if not exists uctzdroj.paramsam (kod varchar(40) primary key, hodnota varchar(254));
create or replace view paramsam as select * from uctzdroj.paramsam;  -- read as dbo.paramsam on the main connection

-- rows the start needs
insert into uctzdroj.cispopl (rok, ks, kspopl, nazov) values ('2026', '1', 'PES', 'Daň za psa')
	on conflict do nothing;
insert into paramsamo (kod, a_rok, hodnota) values ('DruhNedopl', '', 'N') on conflict do nothing;
insert into uctzdroj.paramsam (kod, hodnota) values ('GDPR', '') on conflict do nothing;
