-- Part 023 (tax forms): the real-estate tax tables of 2026 (flats, buildings, land), the year table
-- BytStaPoz that Insert*Records fill positionally, and the dog-tax sub table; money as numeric(14,2).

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
