-- Part 014 (the sub-ledger windows): its tables on PostgreSQL. Where the program inserts rows without a column list
-- (urok, pokuty, dovpredpis, nv_nedopl), the columns stand in the order of those inserts. Dates are kept as
-- dd.mm.yyyy text, logic values as .T./.F., as the windows write them. Loaded by db/up.sh; can be reloaded.

create table if not exists splatky (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), pov_rodcis numeric(10), ks varchar(30), prav varchar(3), priezvisko varchar(100), suma numeric(14,2),
	splzvysok numeric(14,2), pocet varchar(30), ciskon varchar(30), spl1 numeric(14,2), spl2 numeric(14,2), spl3 numeric(14,2), spl4 numeric(14,2), spl5 numeric(14,2),
	spl6 numeric(14,2), spl7 numeric(14,2), spl8 numeric(14,2), spl9 numeric(14,2), spl10 numeric(14,2), spl11 numeric(14,2), spl12 numeric(14,2), spl13 numeric(14,2),
	splzvys1 numeric(14,2), splzvys2 numeric(14,2), splzvys3 numeric(14,2), splzvys4 numeric(14,2), splzvys5 numeric(14,2), splzvys6 numeric(14,2), splzvys7 numeric(14,2), splzvys8 numeric(14,2),
	splzvys9 numeric(14,2), splzvys10 numeric(14,2), splzvys11 numeric(14,2), splzvys12 numeric(14,2), splzvys13 numeric(14,2), datspl1 varchar(10), datspl2 varchar(10), datspl3 varchar(10),
	datspl4 varchar(10), datspl5 varchar(10), datspl6 varchar(10), datspl7 varchar(10), datspl8 varchar(10), datspl9 varchar(10), datspl10 varchar(10), datspl11 varchar(10),
	datspl12 varchar(10), datspl13 varchar(10), preplatok numeric(14,2), uhrady numeric(14,2), povspl numeric(14,2), ulava numeric(14,2), datstorno varchar(10), a_rok varchar(30),
	splatkabezprepoctu varchar(3), id_mcasti numeric(10), datdor varchar(10), datprav1 varchar(10));
create table if not exists doklady (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), rodcis2 numeric(10), pov_rodcis numeric(10), ks varchar(30), prav varchar(3), priezvisko varchar(100),
	datum varchar(10), datdor varchar(10), datprav varchar(10), datprav1 varchar(10), cpodania varchar(30), cisdokl varchar(30), sumadokl numeric(14,2), sumauhr numeric(14,2),
	sumazost numeric(14,2), druhdokl varchar(30), druhpredpisu varchar(30), popis varchar(100), prijata varchar(3), datposta varchar(10), cisposta varchar(30), datstorno varchar(10),
	datpredpis varchar(10), stavregzaznamu varchar(30), typginis varchar(30), pidginis varchar(30), obalka varchar(30), kodobalka numeric(10), tlactyp varchar(30), byty numeric(14,2),
	stavby numeric(14,2), pozemky numeric(14,2), pes numeric(14,2), autpred numeric(14,2), autnevyh numeric(14,2), a_rok varchar(30), idplatobnymodul varchar(30), id_upvs varchar(30));
create table if not exists penale (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), pov_rodcis numeric(10), ks varchar(30), prav varchar(3), priezvisko varchar(100), pen1 numeric(14,2),
	pen2 numeric(14,2), pen3 numeric(14,2), pen4 numeric(14,2), pen5 numeric(14,2), pen6 numeric(14,2), pen7 numeric(14,2), pen8 numeric(14,2), pen9 numeric(14,2),
	pen10 numeric(14,2), pen11 numeric(14,2), pen12 numeric(14,2), dsadzba1 numeric(8,3), dsadzba2 numeric(8,3), dsadzba3 numeric(8,3), dsadzba4 numeric(8,3), dsadzba5 numeric(8,3),
	dsadzba6 numeric(8,3), dsadzba7 numeric(8,3), dsadzba8 numeric(8,3), dsadzba9 numeric(8,3), dsadzba10 numeric(8,3), dsadzba11 numeric(8,3), dsadzba12 numeric(8,3), vsadzba1 numeric(8,3),
	vsadzba2 numeric(8,3), vsadzba3 numeric(8,3), vsadzba4 numeric(8,3), vsadzba5 numeric(8,3), vsadzba6 numeric(8,3), vsadzba7 numeric(8,3), vsadzba8 numeric(8,3), vsadzba9 numeric(8,3),
	vsadzba10 numeric(8,3), vsadzba11 numeric(8,3), vsadzba12 numeric(8,3), datspl1 varchar(10), datspl2 varchar(10), datspl3 varchar(10), datspl4 varchar(10), datspl5 varchar(10),
	datspl6 varchar(10), datspl7 varchar(10), datspl8 varchar(10), datspl9 varchar(10), datspl10 varchar(10), datspl11 varchar(10), datspl12 varchar(10), datuhr1 varchar(10),
	datuhr2 varchar(10), datuhr3 varchar(10), datuhr4 varchar(10), datuhr5 varchar(10), datuhr6 varchar(10), datuhr7 varchar(10), datuhr8 varchar(10), datuhr9 varchar(10),
	datuhr10 varchar(10), datuhr11 varchar(10), datuhr12 varchar(10), dni1 numeric(10), dni2 numeric(10), dni3 numeric(10), dni4 numeric(10), dni5 numeric(10),
	dni6 numeric(10), dni7 numeric(10), dni8 numeric(10), dni9 numeric(10), dni10 numeric(10), dni11 numeric(10), dni12 numeric(10), i_spl1 varchar(30),
	i_spl2 varchar(30), i_spl3 varchar(30), i_spl4 varchar(30), i_spl5 varchar(30), i_spl6 varchar(30), i_spl7 varchar(30), i_spl8 varchar(30), i_spl9 varchar(30),
	i_spl10 varchar(30), i_spl11 varchar(30), i_spl12 varchar(30), uhr1 numeric(14,2), uhr2 numeric(14,2), uhr3 numeric(14,2), uhr4 numeric(14,2), uhr5 numeric(14,2),
	uhr6 numeric(14,2), uhr7 numeric(14,2), uhr8 numeric(14,2), uhr9 numeric(14,2), uhr10 numeric(14,2), uhr11 numeric(14,2), uhr12 numeric(14,2), zo_sumy1 numeric(14,2),
	zo_sumy2 numeric(14,2), zo_sumy3 numeric(14,2), zo_sumy4 numeric(14,2), zo_sumy5 numeric(14,2), zo_sumy6 numeric(14,2), zo_sumy7 numeric(14,2), zo_sumy8 numeric(14,2), zo_sumy9 numeric(14,2),
	zo_sumy10 numeric(14,2), zo_sumy11 numeric(14,2), zo_sumy12 numeric(14,2), sumapen numeric(14,2), povpenale numeric(14,2), ulava numeric(14,2), uhrady numeric(14,2), zvysok numeric(14,2),
	autprepocet varchar(3), manprepocet varchar(3), chkpenale varchar(3), pol_sadzba varchar(3), dvoj_sadzba varchar(3), ibauhradene varchar(3), nulujpenale varchar(3), hromadny varchar(30),
	a_rok varchar(30), ciskon varchar(30), cisrozh varchar(30), datprep varchar(10), datrozh varchar(10), datstorno varchar(10), zuhrady varchar(10), pozn varchar(100),
	id_mcasti numeric(10));
create table if not exists urok1 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), pov_rodcis numeric(10), ks varchar(30), ks1 numeric(10), prav varchar(3), priezvisko varchar(100),
	autprepocet varchar(3), manprepocet varchar(3), nulujpenale varchar(3), dvoj_sadzba varchar(3), pol_sadzba varchar(3), ibauhradene varchar(3), hromadny varchar(30), indurok varchar(30),
	ciskon varchar(30), cisrozh varchar(30), datprep varchar(10), datrozh varchar(10), datstorno varchar(10), datum_od varchar(10), rokspl varchar(30), sumapen numeric(14,2),
	povpenale numeric(14,2), ulava numeric(14,2), uhrady numeric(14,2), zvysok numeric(14,2), pozn varchar(100), a_rok varchar(30), id_mcasti numeric(10));
create table if not exists penale1 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), pov_rodcis numeric(10), ks varchar(30), ks1 numeric(10), prav varchar(3), priezvisko varchar(100),
	autprepocet varchar(3), manprepocet varchar(3), nulujpenale varchar(3), dvoj_sadzba varchar(3), pol_sadzba varchar(3), ibauhradene varchar(3), hromadny varchar(30), indurok varchar(30),
	ciskon varchar(30), cisrozh varchar(30), datprep varchar(10), datrozh varchar(10), datstorno varchar(10), datum_od varchar(10), rokspl varchar(30), sumapen numeric(14,2),
	povpenale numeric(14,2), ulava numeric(14,2), uhrady numeric(14,2), zvysok numeric(14,2), pozn varchar(100), a_rok varchar(30), id_mcasti numeric(10));
create table if not exists urok (
	tmst varchar(30), rodcis numeric(10), ks varchar(30), prav varchar(3), priezvisko varchar(100), odl1 numeric(14,2), datodl1 varchar(10), datod1 varchar(10),
	uperc1 numeric(8,3), urok1 numeric(14,2), pocdni1 numeric(10), odl2 numeric(14,2), datodl2 varchar(10), datod2 varchar(10), uperc2 numeric(8,3), urok2 numeric(14,2),
	pocdni2 numeric(10), odl3 numeric(14,2), datodl3 varchar(10), datod3 varchar(10), uperc3 numeric(8,3), urok3 numeric(14,2), pocdni3 numeric(10), odl4 numeric(14,2),
	datodl4 varchar(10), datod4 varchar(10), uperc4 numeric(8,3), urok4 numeric(14,2), pocdni4 numeric(10), odl5 numeric(14,2), datodl5 varchar(10), datod5 varchar(10),
	uperc5 numeric(8,3), urok5 numeric(14,2), pocdni5 numeric(10), odl6 numeric(14,2), datodl6 varchar(10), datod6 varchar(10), uperc6 numeric(8,3), urok6 numeric(14,2),
	pocdni6 numeric(10), odl7 numeric(14,2), datodl7 varchar(10), datod7 varchar(10), uperc7 numeric(8,3), urok7 numeric(14,2), pocdni7 numeric(10), odl8 numeric(14,2),
	datodl8 varchar(10), datod8 varchar(10), uperc8 numeric(8,3), urok8 numeric(14,2), pocdni8 numeric(10), odl9 numeric(14,2), datodl9 varchar(10), datod9 varchar(10),
	uperc9 numeric(8,3), urok9 numeric(14,2), pocdni9 numeric(10), odl10 numeric(14,2), datodl10 varchar(10), datod10 varchar(10), uperc10 numeric(8,3), urok10 numeric(14,2),
	pocdni10 numeric(10), odl11 numeric(14,2), datodl11 varchar(10), datod11 varchar(10), uperc11 numeric(8,3), urok11 numeric(14,2), pocdni11 numeric(10), odl12 numeric(14,2),
	datodl12 varchar(10), datod12 varchar(10), uperc12 numeric(8,3), urok12 numeric(14,2), pocdni12 numeric(10), urokcelkom numeric(14,2), urokuhrady numeric(14,2), urokdatstorno varchar(10),
	urokzvysok numeric(14,2), povurok numeric(14,2), chkblok varchar(30), urokulava numeric(14,2), datprep varchar(10), indurok varchar(30), korekcia varchar(3), pov_rodcis numeric(10),
	id_mcasti numeric(10), a_rok varchar(30), rodcis1 numeric(10), ciskon varchar(30));
create table if not exists pokuty (
	tmst varchar(30), rodcis numeric(10), popis varchar(100), ks varchar(30), prav varchar(3), pokuta numeric(14,2), datpok varchar(10), datstorno varchar(10),
	ulava numeric(14,2), a_rok varchar(30), priezvisko varchar(100), uhrady numeric(14,2), rodcis1 numeric(10), zvysok numeric(14,2), zosumy numeric(14,2), percenta numeric(8,3),
	datod varchar(10), pocdni numeric(10), chkdiskont varchar(3), disksadzba numeric(8,3), datdo varchar(10), cisrozh varchar(30), povpokuta numeric(14,2), rodcis2 numeric(10),
	id_mcasti numeric(10), chk05 varchar(3), pozn varchar(100), ciskon varchar(30), pocetviet numeric(10));
create table if not exists dovpredpis (
	tmst varchar(30), rodcis numeric(10), popis varchar(100), ks varchar(30), prav varchar(3), dovpredpis numeric(14,2), rok varchar(30), datstorno varchar(10),
	a_rok varchar(30), priezvisko varchar(100), uhrady numeric(14,2), rodcis1 numeric(10), zvysok numeric(14,2), ulava numeric(14,2), datvyrub varchar(10), povdovpredpis numeric(14,2),
	rodcis2 numeric(10), ciskon varchar(30), datrozh varchar(10), cisrozh numeric(10), id_mcasti numeric(10), byty numeric(14,2), stavby numeric(14,2), pozemky numeric(14,2),
	pes numeric(14,2), aup numeric(14,2), aun numeric(14,2));
create table if not exists nv_nedopl (
	tmst varchar(30), rodcis numeric(10), popis varchar(100), ks varchar(30), prav varchar(3), nedopl numeric(14,2), rok varchar(30), datstorno varchar(10),
	a_rok varchar(30), priezvisko varchar(100), uhrady numeric(14,2), rodcis1 numeric(10), zvysok numeric(14,2), ulava numeric(14,2), datvyrub varchar(10), povnedopl numeric(14,2),
	rodcis2 numeric(10), druh varchar(30), dovod varchar(100), doklad varchar(30), pozn varchar(100), typ varchar(30), datpar varchar(30), sumaexekucie numeric(14,2),
	preplatok numeric(14,2), byty numeric(14,2), stavby numeric(14,2), ciskon varchar(30), pozemky numeric(14,2), pes numeric(14,2), aup numeric(14,2), aun numeric(14,2),
	id_mcasti numeric(10));
create table if not exists cisnedopl (tmst varchar(30), ks varchar(10), druh varchar(10), popis varchar(100));
create table if not exists predpisdodokladu (tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), suma numeric(14,2));
-- the ECB rates (inserted as datumod, datumdo, sadzba, zvys_sadzba)
create table if not exists sadzbaecb (datumod varchar(10), datumdo varchar(10), sadzba numeric(8,3), zvys_sadzba numeric(8,3));
-- the rate table (its discount rate URO/di is kept with these columns too)
create table if not exists koef (rok char(4), skratka varchar(5), druh varchar(10), popis varchar(60), pzakl numeric(12,4),
	ppodn numeric(12,4), pobyv numeric(12,4), param1 numeric(12,4), param2 numeric(12,4));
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
