-- Part 028: the development levy of 2026 (G_FORMAT[0] = ROZVOJ + G_ROK) in the column order of InsRozvoj's insert
-- (no column list; the 8 e-filing columns only where G_IXTATRO is set, poradie/parcely only at BelriNex), and its rates ROZ.
create table if not exists rozvoj2026 (
	tmst varchar(30) primary key, rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(60), ks varchar(10), prav varchar(3),
	druh1 varchar(80), druh2 varchar(80), druh3 varchar(80), druh4 varchar(80), parcela numeric(10), ulica varchar(60), supis varchar(20),
	lv numeric(10), el numeric(10), nazku varchar(60), pocetpodlazi numeric(4), zvysp_dan numeric(12,2), cisku varchar(10),
	uhrp_dan numeric(12,2), spolu numeric(12,2), popis varchar(100),
	celkvymera1 numeric(12,2), celkvymera2 numeric(12,2), celkvymera3 numeric(12,2), celkvymera4 numeric(12,2),
	vymeraprevypocet1 numeric(12,2), vymeraprevypocet2 numeric(12,2), vymeraprevypocet3 numeric(12,2), vymeraprevypocet4 numeric(12,2),
	znizenie1 numeric(12,2), znizenie2 numeric(12,2), znizenie3 numeric(12,2), znizenie4 numeric(12,2),
	poplatok1 numeric(12,2), poplatok2 numeric(12,2), poplatok3 numeric(12,2), poplatok4 numeric(12,2), poplatok numeric(12,2),
	sadzba1 numeric(8,3), sadzba2 numeric(8,3), sadzba3 numeric(8,3), sadzba4 numeric(8,3), p_dan numeric(12,2), ulava numeric(12,2),
	perc_znizenie numeric(13,2), dovulavy varchar(100), poznamka varchar(254), stavpovolenie varchar(60), datpovolenia varchar(10),
	datprav varchar(10), vymerastavby numeric(12,2), a_ins varchar(30), stavpovoleniez varchar(60), datpovoleniaz varchar(10),
	datpravz varchar(10), odstranenavymera numeric(12,2) default 0);

insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, pperc)
	select '2026', 'ROZ', d, p, s, s, s, 0 from (values ('01', 'Stavba na bývanie', 10.0), ('02', 'Stavba na podnikanie', 20.0)) v(d, p, s)
	where not exists (select 1 from koef where rok = '2026' and skratka = 'ROZ');
