-- Part 033 (Pribevex social benefits JPD24/JPD27/JPDFV, social care), 015 (graves) and 031 (accommodation fee):
-- the fee tables of the year 2026 that their windows read and write.
create table if not exists jpd242026 (
	tmst varchar(30) primary key, rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(100), ks varchar(10),
	prav varchar(3), zamestnanie varchar(50), stav varchar(50), dat_jpd date, rozhodnutie varchar(50),
	zaklcislo varchar(20), pravoplatnost varchar(10), pocetosob numeric(5), ztohodeti numeric(5), vybavuje varchar(50),
	specifikacia varchar(50), davkahot numeric(12,2) default 0, davkaucet numeric(12,2) default 0,
	davkatovar numeric(12,2) default 0, davkastravovanie numeric(12,2) default 0, davkanajom numeric(12,2) default 0,
	davkaine numeric(12,2) default 0, pokuty numeric(12,2) default 0, davkaspolu numeric(12,2) default 0,
	pozn varchar(254), p_dan numeric(12,2) default 0, uhrp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0,
	uhrpok numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0, zvyspok numeric(12,2) default 0,
	free1 varchar(50), free2 varchar(50), a_rok char(4));
create table if not exists jpd272026 (like jpd242026 including all);
create table if not exists jpdfv2026 (like jpd242026 including all);
-- social care (SOCIALNEP): the JPD columns and the six kinds of dependence
create table if not exists socialnep2026 (like jpd242026 including all);
alter table socialnep2026 add column if not exists odkazanost1 varchar(50), add column if not exists odkazanost2 varchar(50),
	add column if not exists odkazanost3 varchar(50), add column if not exists odkazanost4 varchar(50),
	add column if not exists odkazanost5 varchar(50), add column if not exists odkazanost6 varchar(50);
-- graves (HROBY, part 015): the column order is the one of Y2_HROBY.Functions.InsHrob's positional insert; its dates are
-- the text of the window's fields (ten blanks when empty), as UpdHrob writes them
create table if not exists hroby2026 (
	tmst varchar(30) primary key, rodcis numeric(10), priezvisko varchar(100), ks varchar(10), prav varchar(3), rodcis1 numeric(10),
	datumod varchar(10), datumdo varchar(10), datvyst varchar(10), datsplat varchar(10), c_hrobu numeric(10), cintorin varchar(50),
	spec_hrobu varchar(20), jedcena numeric(12,3) default 0, rozloha numeric(12,2) default 0, p_dan numeric(12,2) default 0,
	strana1 varchar(10), priezv1 varchar(50), meno1 varchar(50), rodena1 varchar(50), datnar1 varchar(10), datzosn1 varchar(10),
	strana2 varchar(10), priezv2 varchar(50), meno2 varchar(50), rodena2 varchar(50), datnar2 varchar(10), datzosn2 varchar(10),
	strana3 varchar(10), priezv3 varchar(50), meno3 varchar(50), rodena3 varchar(50), datnar3 varchar(10), datzosn3 varchar(10),
	strana4 varchar(10), priezv4 varchar(50), meno4 varchar(50), rodena4 varchar(50), datnar4 varchar(10), datzosn4 varchar(10),
	strana5 varchar(10), priezv5 varchar(50), meno5 varchar(50), rodena5 varchar(50), datnar5 varchar(10), datzosn5 varchar(10),
	strana6 varchar(10), priezv6 varchar(50), meno6 varchar(50), rodena6 varchar(50), datnar6 varchar(10), datzosn6 varchar(10),
	pozn varchar(254), a_rok char(4), uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0,
	pokuty numeric(12,2) default 0, uhrpok numeric(12,2) default 0, zvyspok numeric(12,2) default 0, spolu numeric(12,2) default 0,
	strana varchar(10));
-- accommodation capacity fee (UBYTKAP, part 031): the column order is the one of App.Accommodation.Functions.InsUbyt's
-- positional insert; the last column, korekcia, only the Zalmezo insert fills
create table if not exists ubytkap2026 (
	tmst varchar(30) primary key, rodcis numeric(10), typ varchar(20), ks varchar(10), prav varchar(3),
	ubytkap numeric(10) default 0, sadzba numeric(12,3) default 0, ulava numeric(12,2) default 0, ziadulav varchar(20), a_rok char(4),
	priezvisko varchar(100), zariadenie varchar(100), ciskon varchar(30), pozn varchar(254), rodcis1 numeric(10),
	p_dan numeric(12,2) default 0, splatnost varchar(10), znak20 varchar(20), uhrp_dan numeric(12,2) default 0,
	zvysp_dan numeric(12,2) default 0, pokuty numeric(12,2) default 0, uhrpok numeric(12,2) default 0,
	zvyspok numeric(12,2) default 0, spolu numeric(12,2) default 0);
alter table ubytkap2026 add column if not exists korekcia varchar(3) default '.F.';
-- the grave kinds and their rates (KOEF "HRO", param1 the fee of a ten-year lease), as the grave window lists them
insert into koef (rok, skratka, druh, popis, param1)
	select '2026', 'HRO', d, p, s from (values ('01', 'Jednohrob', 20.50), ('02', 'Dvojhrob', 35.00)) v(d, p, s)
	where not exists (select 1 from koef where rok = '2026' and skratka = 'HRO' and druh in ('01', '02'));
-- rental contracts (ZMLUVYNAJB, the form ZmluvyBP1): the contract, twelve months of rent and services, the tenants and
-- the household, as UpdZmluvy writes them; the register's column that it takes the contract's VS from
create table if not exists zmluvynajb2026 (
	tmst varchar(30) primary key, rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(100), ks varchar(10), prav varchar(3),
	a_rok char(4), vs varchar(20), evc varchar(30), pov_ucel varchar(100), predmet varchar(100), platnod varchar(10), platndo varchar(10),
	aktod varchar(10), aktdo varchar(10), p_dan numeric(12,2) default 0, uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0,
	pokuty numeric(12,2) default 0, uhrpok numeric(12,2) default 0, zvyspok numeric(12,2) default 0, ulava_perc numeric(6,2) default 0,
	ulava numeric(12,2) default 0, spolu numeric(12,2) default 0, pozn varchar(254), korekcia varchar(3));
do $$ declare s text; begin
	for i in 1..12 loop
		execute format('alter table zmluvynajb2026 add column if not exists najom%1$s numeric(12,2) default 0,
			add column if not exists sluzby%1$s numeric(12,2) default 0, add column if not exists mesiac%1$s numeric(12,2) default 0', i);
	end loop;
	foreach s in array array['', '1', '2', '3', '4'] loop
		execute format('alter table zmluvynajb2026 add column if not exists meno_naj%1$s varchar(60), add column if not exists datnar_n%1$s varchar(10),
			add column if not exists pozn_naj%1$s varchar(100), add column if not exists meno_byt%1$s varchar(60),
			add column if not exists datnar_b%1$s varchar(10), add column if not exists vztah_byt%1$s varchar(30),
			add column if not exists pozn_byt%1$s varchar(100)', s);
	end loop;
end $$;
alter table evidpopl add column if not exists datum_podania varchar(20);
-- the purposes and the subjects of the rental contracts (the shell's NaplnG_Zmluvy reads ciszml/cispredmet + the fee code)
create table if not exists ciszmlnajb (popis varchar(100));
create table if not exists cispredmetnajb (popis varchar(100));
insert into ciszmlnajb select 'Nájom bytu' where not exists (select 1 from ciszmlnajb);
insert into cispredmetnajb select 'Byt' where not exists (select 1 from cispredmetnajb);
