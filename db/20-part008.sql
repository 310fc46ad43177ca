-- Part 008 (payer register), 010 (start-up windows) and the register sync of 005: their tables and rows.
alter table evidpopl add column if not exists statt varchar(40);
alter table evidpopl add column if not exists rcmanzel varchar(60);

-- instalment plans (spl1..12 due on datspl1..12, splzvys1..12 still unpaid)
create table if not exists splatky (
	tmst varchar(30), rok char(4), ks varchar(10), rodcis numeric(10), pov_rodcis numeric(10), priezvisko varchar(60),
	pocet numeric(3) default 0, suma numeric(12,2) default 0, uhrady numeric(12,2) default 0, preplatok numeric(12,2) default 0,
	splzvysok numeric(12,2) default 0, splatkabezprepoctu varchar(3) default '.F.', datdor varchar(10), datprav varchar(10));
do $$ begin
	for i in 1..12 loop
		execute format('alter table splatky add column if not exists spl%s numeric(12,2) default 0', i);
		execute format('alter table splatky add column if not exists datspl%s varchar(10)', i);
		execute format('alter table splatky add column if not exists splzvys%s numeric(12,2) default 0', i);
	end loop;
end $$;

-- a payer's documents (assessments, reminders ...)
create table if not exists doklady (tmst varchar(30), rodcis numeric(10));
do $$ declare c text; begin
	foreach c in array array['rok char(4)', 'ks varchar(10)', 'rodcis1 numeric(10) default 0', 'rodcis2 numeric(10) default 0', 'datum varchar(10)',
		'datdor varchar(10)', 'datprav varchar(10)', 'datprav1 varchar(10)', 'sumadokl numeric(12,2) default 0', 'sumauhr numeric(12,2) default 0',
		'sumazost numeric(12,2) default 0', 'druhdokl varchar(100)', 'druhpredpisu varchar(1) default ''''', 'popis varchar(150)', 'priezvisko varchar(60)'] loop
		execute 'alter table doklady add column if not exists ' || c;
	end loop;
end $$;

-- billing addresses; the payers' fee codes (G_DBESKRATKA)
create table if not exists fakt_adresa (
	tmst varchar(30), rodcis numeric(10), ks varchar(10), meno varchar(100), ulica varchar(60), psc varchar(10), mesto varchar(60),
	id1 numeric(10) default 0, id2 numeric(10) default 0, f_stat varchar(40));
create table if not exists eskratka (rodcis numeric(10), ks varchar(10));

-- old values of payers changed from the population register (InsertIntoEZurnal)
create table if not exists ezurnal (
	tmst varchar(30), rodcis numeric(10), priezvisko varchar(60), meno varchar(40), titul varchar(20), ulica varchar(60), psc varchar(10),
	mesto varchar(100), telefon varchar(30), fax varchar(30), pozn varchar(254), rc varchar(20), obec varchar(60), statt varchar(40),
	typpobytu varchar(20), pouzivatel varchar(20), datum timestamp default localtimestamp(0));

-- print templates
create table if not exists tlaclib (t_vzor varchar(60), popis varchar(100));
insert into tlaclib (t_vzor, popis) select 'upomienka1', 'Upomienka 1' where not exists (select 1 from tlaclib where t_vzor = 'upomienka1');
insert into tlaclib (t_vzor, popis) select 'upomienka2', 'Upomienka 2' where not exists (select 1 from tlaclib where t_vzor = 'upomienka2');

-- Telverel: what was sent (stav) and the ids of properties and containers per subject; waste of the year
create table if not exists telverel_evidpopl (rodcis numeric(10), stav char(1));
create table if not exists telverel_nehnutelnosti (idnehnutelnost numeric(10), stav char(1));
create table if not exists telverel_nadoby (idodpadovanadoba numeric(10), stav char(1));
create table if not exists telverel_nehnutelnosti1 (idnehnutelnost numeric(10), idsubjekterp numeric(10));
create table if not exists telverel_nadoby1 (idodpadovanadoba numeric(10), idsubjekterp numeric(10));
insert into paramsamo (kod, a_rok, hodnota) select 'btnTELVEREL_AktualizujVS', '',
	'<BlokujEvidpopl>nie</BlokujEvidpopl><BlokujNehnutelnost>nie</BlokujNehnutelnost><BlokujNadoby>nie</BlokujNadoby><BlokujRozhodnutia>nie</BlokujRozhodnutia>'
	where not exists (select 1 from paramsamo where kod = 'btnTELVEREL_AktualizujVS');

-- the population register (G_EVIDOBYV, a database of its own: schema evidobyv)
create schema if not exists evidobyv;
create table if not exists evidobyv.evidobyv (
	rodcis varchar(20), pobyt char(1), priezvisko varchar(60), meno varchar(40), titul_pred varchar(20), trv_ulica varchar(60),
	trv_cislo_sup numeric(10) default 0, trv_cislo_or numeric(10) default 0, trv_cislo_or1 varchar(5) default '', trv_psc varchar(10),
	trv_mesto varchar(100), dat_umrtia varchar(10) default '', dat_prihlasenia timestamp, dat_zmeny_tp varchar(10) default '');
-- the birth date and the flat number of a resident, read by 038's household refresh from the register (W_OdpadyPrinomex.btnAktualizuj)
alter table evidobyv.evidobyv add column if not exists datum_nar varchar(10) default '', add column if not exists trv_cislo_bytu varchar(10) default '';
create table if not exists evidobyv.evobyvzmeny (tmst varchar(30), typzmeny varchar(5), datumzmeny varchar(10), rc varchar(20), stav char(1));
