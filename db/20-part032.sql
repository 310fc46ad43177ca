-- Part 032 (public space W_Verej, nursery W_JasleDS): the public-space table of 2026 (the first period, ten more
-- periods, relief and balance, as the window's fields name them), its rates and fee code; the year of a nursery row.
create table if not exists verej2026 (
	tmst varchar(30) primary key, rodcis numeric(10), rodcis1 numeric(10), priezvisko varchar(100), ks varchar(10), prav varchar(3),
	a_rok char(4), popis varchar(60), ztp boolean default false, perc numeric(6,2) default 0, ulava numeric(12,2) default 0,
	p_dan numeric(12,2) default 0, uhrp_dan numeric(12,2) default 0, spolu numeric(12,2) default 0,
	datumod date, datumdo date, chknedela boolean default false, dni numeric(5) default 0, vymera numeric(12,2) default 0,
	sadzba numeric(12,3) default 0, perc0 numeric(6,2) default 0, ma_dat numeric(12,2) default 0);
do $$ begin
	for i in 1..10 loop
		execute format('alter table verej2026 add column if not exists datumod%1$s date, add column if not exists datumdo%1$s date,
			add column if not exists chknedela%1$s boolean default false, add column if not exists dni%1$s numeric(5) default 0,
			add column if not exists vymera%1$s numeric(12,2) default 0, add column if not exists sadzba%1$s numeric(12,3) default 0,
			add column if not exists perc%1$s numeric(6,2) default 0, add column if not exists ma_dat%1$s numeric(12,2) default 0', i);
	end loop;
end $$;
insert into koef (rok, skratka, druh, popis, param1, param2)
	select '2026', 'VER', d, p, s, n from (values ('01', 'Stánok', 0.50, 1.00), ('02', 'Terasa', 0.20, 0.40)) v(d, p, s, n)
	where not exists (select 1 from koef where rok = '2026' and skratka = 'VER');
insert into uctzdroj.cispopl (rok, ks, kspopl, nazov) values ('2026', '34', 'VER', 'Verejné priestranstvo') on conflict do nothing;
alter table jasle2026 add column if not exists a_rok char(4);
