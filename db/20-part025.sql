-- Part 025 (accounting transfer): the accounting database's open period (VLASQL), the year's journal headers
-- (TRANS_HL<yyyy>) and lines (TRANS_DC<yyyy>) in the columns' positional order the inserts use, the fee code
-- list's posting columns, the transfer parameters, and the tax documents whose monthly sums are transferred.
alter table uctzdroj.cispopl add column if not exists popis varchar(60);
alter table uctzdroj.cispopl add column if not exists p_udal varchar(20);
create table if not exists uctzdroj.vlasql (u_aktrok char(4), u_aktmes char(2), zdrojp varchar(10));
insert into uctzdroj.vlasql select '2026', '01', '41' where not exists (select 1 from uctzdroj.vlasql);
do $$
declare r text;
begin
	foreach r in array array['2025', '2026', '2027'] loop
		execute format('create table if not exists uctzdroj.trans_hl%s (id varchar(20), dd varchar(3), okruh varchar(5), evc varchar(10),
			suma numeric(16,2), sumav numeric(14,2), mena varchar(3), datum varchar(10), popis varchar(80), meno varchar(40), ico varchar(12),
			dopad varchar(10), obdobie varchar(6), typ varchar(3), pop varchar(10), dic varchar(15), typ3 varchar(3), operator varchar(3),
			stredisko varchar(10), zdroj varchar(10), doklad varchar(20), zakazka varchar(20), zt varchar(10), valuta varchar(16),
			flag varchar(1), stav varchar(1), idhist varchar(20))', r);
		execute format('create table if not exists uctzdroj.trans_dc%s (idhldc varchar(20), evcdc varchar(10), datum varchar(10),
			hsmd varchar(10), umd varchar(20), hsdal varchar(10), udal varchar(20), suma numeric(14,2), valutadc numeric(14,2),
			menadc varchar(3), popisdc varchar(60), stavdc varchar(5), poradie numeric(4), varsymdc varchar(10), konsymdc varchar(10),
			icodc varchar(11), menodc varchar(40), idpar varchar(20), parco varchar(20), iddc varchar(20), vyp varchar(10),
			typdph varchar(10), akciadc varchar(11), x1 varchar(1), x2 varchar(1))', r);
		-- the budget lines (TRANS_RO<yyyy>, zapisTRANS_RO's positional insert); the check before it wants the year's table to have a row
		execute format('create table if not exists uctzdroj.trans_ro%s (idhl varchar(20), idfa varchar(20), idpol varchar(20), dd varchar(5),
			evc varchar(10), datum varchar(10), fk varchar(10), ek varchar(10), zdroj varchar(10), prog varchar(10), ana varchar(10), hs varchar(10),
			fku varchar(10), kluc varchar(60), suma numeric(14,2), valuta numeric(14,2), mena varchar(3), popis varchar(60), poradie numeric(4),
			stav varchar(5), x1 varchar(10), apredk varchar(20), ico varchar(11))', r);
		execute format('insert into uctzdroj.trans_ro%s (idhl, idpol, popis, suma, valuta, poradie) select ''0'', ''0'', ''Počiatočný stav'', 0, 0, 0
			where not exists (select 1 from uctzdroj.trans_ro%s)', r, r);
	end loop;
end $$;
insert into uctzdroj.cispopl (rok, ks, kspopl, nazov, popis, p_udal, p_umd, pol, zdroj, prog, hsro, ana)
	select v.* from (values
		('2026', 'dzn', '02', 'Daň z nehnuteľností', 'Daň z nehnuteľností', '633', '318', '121', '41', '0', '', ''),
		('2026', 'aup', '23', 'Automaty predajné', 'Automaty predajné', '633', '318', '133', '41', '0', '', ''),
		('2026', 'aun', '24', 'Automaty nevýherné', 'Automaty nevýherné', '633', '318', '133', '41', '0', '', ''),
		('2026', '31', '31', 'Daň za psa', 'Daň za psa', '633', '318', '133', '41', '0', '', ''),
		('2026', 'penále', '31', 'Penále', 'Penále', '641', '318', '222', '41', '0', '', ''),
		('2026', 'pokuta', '31', 'Pokuta', 'Pokuta', '641', '318', '222', '41', '0', '', ''),
		-- the graves', accommodation's, social benefits' and social care's codes (ks: their fee table without the year), which
		-- their new rows and payments take (015, 031, 033)
		('2026', 'hroby', '41', 'Hroby', 'Nájom hrobových miest', '633', '318', '223', '41', '0', '', ''),
		('2026', 'ubytkap', '35', 'Ubytovanie', 'Daň za ubytovanie', '633', '318', '133', '41', '0', '', ''),
		('2026', 'jpd24', '52', 'JPD24', 'Sociálne dávky JPD24', '633', '318', '223', '41', '0', '', ''),
		('2026', 'jpd27', '53', 'JPD27', 'Sociálne dávky JPD27', '633', '318', '223', '41', '0', '', ''),
		('2026', 'jpdfv', '54', 'JPDFV', 'Sociálne dávky JPDFV', '633', '318', '223', '41', '0', '', ''),
		('2026', 'socialnep', '51', 'Soc.dávky', 'Sociálna starostlivosť', '633', '318', '223', '41', '0', '', '')) v(rok, ks, kspopl, nazov, popis, p_udal, p_umd, pol, zdroj, prog, hsro, ana)
	where not exists (select 1 from uctzdroj.cispopl c where c.rok = v.rok and c.ks = v.ks);
alter table paramsamo add column if not exists rok char(4);
insert into paramsamo (kod, a_rok, hodnota, rok) select k, '2026', h, '2026' from (values ('UCT_ID', 'ID'), ('UCT_OKRUH', 'DA')) v(k, h)
	where not exists (select 1 from paramsamo p where p.kod = v.k and p.a_rok = '2026');
create table if not exists doklady (tmst varchar(30), rodcis numeric(10), a_rok char(4));
alter table doklady add column if not exists datdokl timestamp;
alter table doklady add column if not exists druh varchar(2);
alter table doklady add column if not exists ks varchar(10);
alter table doklady add column if not exists kspopl varchar(10);
alter table doklady add column if not exists prav varchar(3);
alter table doklady add column if not exists suma numeric(12,2);
alter table doklady add column if not exists byty numeric(12,2);
alter table doklady add column if not exists stavby numeric(12,2);
alter table doklady add column if not exists pozemky numeric(12,2);
alter table doklady add column if not exists pes numeric(12,2);
alter table doklady add column if not exists aup numeric(12,2);
alter table doklady add column if not exists aun numeric(12,2);
-- the accounting address book (the partner pickers AdresyOkno/AdresarOkno)
create table if not exists uctzdroj.adresar (id_adr integer primary key, ico varchar(12), dic varchar(15), nazfir1 varchar(60),
	nazfir2 varchar(60), ulica varchar(60), ua varchar(60), pscmes varchar(60), pc varchar(10), fax varchar(30), ucet varchar(30), fofirma varchar(3));
-- the start rows of the fees (here and in the other parts' files) get the text and the accounts a transfer posts
update uctzdroj.cispopl set popis = coalesce(popis, nazov), p_udal = coalesce(p_udal, '633'), p_umd = coalesce(p_umd, '318'),
	pol = coalesce(pol, '133'), zdroj = coalesce(zdroj, '41'), prog = coalesce(prog, '0') where rok = '2026';
