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
