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

-- Arrears (nedopl): NedoplOkno's InsNedoplOkno inserts 34 values without a column list, so the table takes that order
-- (predpis, which the insert does not fill, last); an older table is rebuilt in this order with its rows kept.
do $$
declare c text; t text; s text := ''; n text := '';
begin
	if (select string_agg(column_name::text, ',' order by ordinal_position) from information_schema.columns
		where table_schema = 'public' and table_name = 'nedopl') not like 'tmst,rodcis,popis,ks,prav,nedopl,rok,datstorno,a_rok,priezvisko,uhrady,rodcis1,%' then
		alter table nedopl rename to nedopl_stare;
		create table nedopl (tmst varchar(30), rodcis numeric(10), popis varchar(100), ks varchar(30), prav varchar(3), nedopl numeric(14,2),
			rok varchar(30), datstorno varchar(10), a_rok varchar(30), priezvisko varchar(100), uhrady numeric(14,2), rodcis1 numeric(10),
			zvysok numeric(14,2), ulava numeric(14,2), datvyrub varchar(10), povnedopl numeric(14,2), rodcis2 numeric(10), druh varchar(30),
			dovod varchar(100), sumaexekucie numeric(14,2), preplatok numeric(14,2), doklad varchar(30), pozn varchar(100), typ varchar(30),
			datpar varchar(30), byty numeric(14,2), stavby numeric(14,2), pozemky numeric(14,2), ciskon varchar(30), pes numeric(14,2),
			aup numeric(14,2), aun numeric(14,2), cisrozh varchar(30), id_mcasti numeric(10), predpis numeric(12,2));
		for c in select a.attname from pg_attribute a join pg_attribute b on b.attname = a.attname and b.attrelid = 'nedopl_stare'::regclass
			where a.attrelid = 'nedopl'::regclass and a.attnum > 0 and not a.attisdropped loop
			n := n || case when n = '' then '' else ',' end || quote_ident(c);
			t := format_type((select atttypid from pg_attribute where attrelid = 'nedopl'::regclass and attname = c), null);
			s := s || case when s = '' then '' else ',' end || format(case when t like 'numeric%%' then 'nullif(trim(%I::text), '''')::%s' else '%I::%s' end, c, t);
		end loop;
		execute format('insert into nedopl (%s) select %s from nedopl_stare', n, s);
		drop table nedopl_stare;
	end if;
end $$;
