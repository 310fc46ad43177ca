-- Part 023 (tax forms): the real-estate tax tables of 2026 (flats, buildings, land), the year table
-- BytStaPoz that Insert*Records fill positionally; money as numeric(14,2). The dog and machine tables below.

create table if not exists byt2026 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3),
	druh varchar(60), ulica varchar(60), supis varchar(20), cisku varchar(10), nazku varchar(60), parcela varchar(30),
	vlastnik varchar(3), spravca varchar(3), chkpodiel varchar(3), chkbezpodiel varchar(3), spoluvl numeric(10,4),
	spoluvlurcdoh varchar(3), popis varchar(100), oslob varchar(100), r15a numeric(14,2) default 0, r15b numeric(14,2) default 0,
	r16a numeric(14,2) default 0, r16b numeric(14,2) default 0, r17a numeric(14,2) default 0, r17b numeric(14,2) default 0,
	r18a numeric(14,2) default 0, r18b numeric(14,2) default 0, r19 numeric(14,2) default 0, r20 numeric(14,2) default 0,
	r23a numeric(14,4) default 0, r23b numeric(14,4) default 0, p_dan_byt numeric(14,2) default 0, p_dan_nebyt numeric(14,2) default 0,
	p_dan numeric(14,2) default 0, roknadobud numeric(4) default 0, pocobjekt numeric(5) default 0, dovulavy varchar(100),
	dat_osl_od varchar(10), osl_roky numeric(3) default 0, dat_oslob varchar(10), pocosl numeric(5) default 0,
	exp_doba varchar(10), dop_vym varchar(3) default '.F.', pozn varchar(254), perc_znizenie numeric(6,2) default 0,
	lv varchar(20), el varchar(20));

create table if not exists pozemky2026 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3),
	druh varchar(60), cisku varchar(10), nazku varchar(60), parcela varchar(30), vlastnik varchar(3), spravca varchar(3),
	najomca varchar(3), chkpodiel varchar(3), chkbezpodiel varchar(3), spoluvlurcdoh varchar(3), popis varchar(100),
	dovoslob varchar(100), r13 numeric(14,2) default 0, r14 numeric(14,4) default 0, r15 numeric(14,2) default 0,
	r16 numeric(14,2) default 0, r17 numeric(14,2) default 0, r19 numeric(14,4) default 0, r22 numeric(14,2) default 0,
	p_dan numeric(14,2) default 0, pocobjekt numeric(5) default 0, dovulavy varchar(100), dat_osl_od varchar(10),
	osl_roky numeric(3) default 0, dat_oslob varchar(10), pocosl numeric(5) default 0, exp_doba varchar(10),
	dop_vym varchar(3) default '.F.', pozn varchar(254), perc_znizenie numeric(6,2) default 0, lv varchar(20), el varchar(20));

create table if not exists stavby2026 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3),
	druh varchar(60), ulica varchar(60), supis varchar(20), cisku varchar(10), nazku varchar(60), parcela varchar(30),
	vlastnik varchar(3), spravca varchar(3), najomca varchar(3), chkpodiel varchar(3), chkbezpodiel varchar(3),
	spoluvl numeric(10,4), spoluvlurcdoh varchar(3), popis varchar(100), oslob varchar(100), cudz_ano varchar(3),
	r15 numeric(14,2) default 0, r16 numeric(14,2) default 0, r17 numeric(14,2) default 0, r18 numeric(14,2) default 0,
	r19 numeric(14,2) default 0, r20 numeric(14,2) default 0, r21 numeric(14,2) default 0, r22 numeric(14,2) default 0,
	r23 numeric(14,4) default 0, r24 numeric(14,2) default 0, r25 numeric(14,2) default 0, r27 numeric(14,2) default 0,
	r28 numeric(14,2) default 0, p_dan numeric(14,2) default 0, roknadobud numeric(4) default 0, pocobjekt numeric(5) default 0,
	dovulavy varchar(100), dat_osl_od varchar(10), osl_roky numeric(3) default 0, dat_oslob varchar(10),
	pocosl numeric(5) default 0, exp_doba varchar(10), dop_vym varchar(3) default '.F.', pozn varchar(254),
	perc_znizenie numeric(6,2) default 0, lv varchar(20), el varchar(20), free1 varchar(30) default '', free2 numeric(5) default 0);

-- one row per flat part / building / parcel, in the column order of the Insert*Records selects
create table if not exists bytstapoz2026 (
	tmst varchar(30), rodcis numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3), druh varchar(60),
	ulica varchar(60), supis varchar(20), cisku varchar(10), nazku varchar(60), parcela varchar(30), vlastnik varchar(3),
	spravca varchar(3), najomca varchar(3), chkpodiel varchar(3), chkbezpodiel varchar(3), spoluvl numeric(10,4),
	spoluvlurcdoh varchar(3), popis varchar(100), oslob varchar(100), cudz_ano varchar(3), plocha numeric(14,2),
	plocha2 numeric(14,4), r16 numeric(14,2), r17 numeric(14,2), vymera numeric(14,4), cena_m2 numeric(14,4),
	pu numeric(14,2), p_dan numeric(14,2), roknadobud numeric(4), pocobjekt numeric(5), dovulavy varchar(100),
	dat_osl_od varchar(10), osl_roky numeric(3), dat_oslob varchar(10), pocosl numeric(5), exp_doba varchar(10),
	dop_vym varchar(3), pozn varchar(254), perc_znizenie numeric(6,2), lv varchar(20), el varchar(20), r19 numeric(14,2),
	r24 numeric(14,2), free1 varchar(30), free2 numeric(14,2), cena_pozemku numeric(14,2), objekt varchar(10));

-- dog tax: pes2026 of an older load lacks the dog columns (10-schema.sql has the layout); its dogs, bite reasons and breeds
do $$ begin
	if not exists (select 1 from information_schema.columns where table_name = 'pes2026' and column_name = 'ztp_a_n') then
		drop table if exists pes2026;
	end if;
end $$;
create table if not exists pes2026 (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3),
	ztp_a_n varchar(3), chkvlastnik varchar(3), chkdrzitel varchar(3), pocet numeric(5) default 0, dat_uhryz varchar(10),
	zvys numeric(12,2) default 0, predpis numeric(12,2) default 0, ulava numeric(12,2) default 0, p_dan numeric(12,2) default 0,
	uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0, pozn varchar(254),
	nebezpecny varchar(60), dovuhryz varchar(100), znamka1 varchar(30), vymera numeric(12,2), davka numeric(12,2),
	datvyst timestamp, cfaktury varchar(20), a_ins varchar(30), id_upvs varchar(60), primary key (rodcis, rodcis1));

create table if not exists sub_pes2026 (
	id serial primary key, tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), porcis numeric(5) default 0,
	priezvisko varchar(60) default '', znamka varchar(30) default '', aktualny varchar(3) default '', pohlavie varchar(20) default '',
	druh varchar(60) default '', chkkastracia varchar(3) default '.F.', meno_psa varchar(40) default '', farba varchar(40) default '',
	vek varchar(10) default '', cip varchar(30) default '', zvlastne_znam varchar(100) default '', dat_narpsa varchar(10) default '',
	drzanie_od varchar(10) default '', chovpr varchar(100) default '', orientcislo varchar(20) default '', typ_majit varchar(40) default '',
	datumod varchar(10) default '', datumdo varchar(10) default '', sadzba numeric(12,2) default 0, ulava numeric(12,2) default 0,
	ulavaperc numeric(5) default 0, predpis numeric(12,2) default 0, predpis1 numeric(12,2) default 0, chkdodvymer varchar(3) default '.F.',
	dodvymer varchar(3) default '.F.', splatka numeric(5) default 0, chkskusky varchar(3) default '.F.', datumodhl varchar(10) default '',
	poznamka varchar(254) default '', datohlas varchar(10) default '', utulok_od varchar(10) default '');

-- the code lists of W_DovodUhryz2013, keyed by the timestamp of the new row (an earlier load keyed them by number)
do $$ begin
	if exists (select 1 from information_schema.columns where table_name = 'pes_plemena' and column_name = 'id' and data_type = 'integer') then
		drop table if exists pes_dovod_uhryz, pes_plemena;
	end if;
end $$;
create table if not exists pes_dovod_uhryz (id varchar(30) primary key, dovod varchar(30));
create table if not exists pes_plemena (id varchar(30) primary key, dovod varchar(40));

-- vending (AUTPRED) and non-prize machines (AUTNEVYH): the payer's record and its machines
create table if not exists autpred (
	tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3),
	ciskon varchar(30) default '', ziadzlav varchar(60) default '', splatnost varchar(20) default '', pocet numeric(5) default 0,
	ulavaperc numeric(5,2) default 0, ulava numeric(12,2) default 0, predpis numeric(12,2) default 0, p_dan numeric(12,2) default 0,
	pozn varchar(254) default '', uhrp_dan numeric(12,2) default 0, zvysp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0,
	dop_vym varchar(3) default '.F.', tmstuprav varchar(30), id_upvs varchar(60));
create table if not exists autnevyh (like autpred including defaults);
-- a table made by an earlier load without the defaults gets them
do $$ declare c record; begin
	for c in select column_name, column_default from information_schema.columns where table_name = 'autpred' and column_default is not null loop
		execute format('alter table autnevyh alter column %I set default %s', c.column_name, c.column_default);
	end loop;
end $$;
create table if not exists sub_autpred (
	id serial primary key, tmst varchar(30), rodcis numeric(10), rodcis1 numeric(10), porcis numeric(5) default 0,
	priezvisko varchar(60) default '', druh varchar(60) default '', druh_tovarov varchar(100) default '', adresa_prev varchar(100) default '',
	vyrob_cislo varchar(30) default '', ident_cislo varchar(30) default '', datumod varchar(10) default '', datumdo varchar(10) default '',
	pocdni numeric(5) default 0, sadzba numeric(12,2) default 0, ulava numeric(12,2) default 0, ulavaperc numeric(5) default 0,
	predpis numeric(12,2) default 0, predpis1 numeric(12,2) default 0, chkdodvymer varchar(3) default '.F.', splatka numeric(5) default 0,
	aktualny varchar(3) default '');
create table if not exists sub_autnevyh (like sub_autpred including defaults);
-- the lists of a machine record (tmstaut: the record's tmst) that Užívateľ 8 (Kópia automatov) copies to another record
create table if not exists zoznamautpred (tmst varchar(30), tmstaut varchar(30), zoznam1 varchar(100), zoznam2 varchar(100), zoznam3 varchar(100));
create table if not exists zoznamautnevyh (like zoznamautpred);
