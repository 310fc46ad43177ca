-- Parts 017/018/011: the payments table in the column order of the program's INSERT without a column list,
-- its dates datuhr/datprev text 'dd/mm/yyyy' as the program reads them (substring, like), the bank documents, the code lists.
do $$
begin
	if (select ordinal_position from information_schema.columns where table_schema = 'public' and table_name = 'uhrady' and column_name = 'datuhr') <> 2 then
		alter table uhrady rename to uhrady_p017;
		create table uhrady (
			id varchar(30) primary key, datuhr timestamp, datprev timestamp, evc varchar(20), varsym varchar(20), ks varchar(10),
			suma numeric(12,2), ico varchar(12), podnik varchar(100), popis varchar(100), prav varchar(3), idpredp varchar(30),
			stav char(5), okruh varchar(5), dd varchar(5), druh char(2), rodcis numeric(10), idparuj varchar(30), rodcis1 numeric(10),
			byty numeric(14,3), stavby numeric(14,3), pozemky numeric(14,3), kspopl varchar(10), idbadc varchar(30),
			pes numeric(12,2), aup numeric(12,2), aun numeric(12,2), a_rok char(4), tmst varchar(30), sumuhr numeric(12,2),
			sumaid numeric(12,2), sumaost numeric(12,2), sumaidpredp numeric(12,2), esuma numeric(12,2), idident varchar(30),
			priezvisko varchar(100), kspopl1 varchar(10));	-- part 014's columns after the insert's
		insert into uhrady (id, datuhr, datprev, evc, varsym, ks, suma, ico, podnik, popis, prav, idpredp, stav, okruh, dd, druh, rodcis,
			idparuj, rodcis1, byty, stavby, pozemky, kspopl, idbadc, a_rok, tmst, sumuhr, sumaid, sumaost, sumaidpredp, esuma, idident)
		select id, datuhr, datprev, evc, varsym, ks, suma, ico, podnik, popis, prav, idpredp,
			stav, okruh, dd, druh, rodcis, idparuj, rodcis1, byty, stavby, pozemky, kspopl, idbadc, a_rok, tmst, sumuhr, sumaid, sumaost,
			sumaidpredp, esuma, idident from uhrady_p017;
		drop table uhrady_p017;
	end if;
	if (select data_type from information_schema.columns where table_schema = 'public' and table_name = 'uhrady' and column_name = 'datuhr') <> 'character varying' then
		alter table uhrady alter column datuhr type varchar(10) using to_char(datuhr, 'DD/MM/YYYY'),
			alter column datprev type varchar(10) using to_char(datprev, 'DD/MM/YYYY');
	end if;
	-- the kind of payment is one letter (HromadneUhrady Pole_DRUHUhr), put in front of the variable symbol
	if (select character_maximum_length from information_schema.columns where table_schema = 'public' and table_name = 'uhrady' and column_name = 'druh') <> 1 then
		alter table uhrady alter column druh type char(1);
	end if;
end $$;

-- bank and cash documents of the accounting (SQL_UCTZDROJ.dbo.dd)
create table if not exists uctzdroj.dd (rok char(4), dd varchar(5), popis varchar(60), ucet varchar(30), primary key (rok, dd));
create or replace view dd as select * from uctzdroj.dd;  -- read as DD on the main connection (the export of payments)
insert into uctzdroj.dd (rok, dd, popis, ucet) select '2026', 'B01', 'Bankový výpis', '221000' where not exists (select 1 from uctzdroj.dd where rok = '2026' and dd = 'B01');

-- who may use which fee code (CISPRISTUP) and the code lists of W_CiselnikOkno
create table if not exists cispristup (a_rok char(4), ksymbol varchar(10), skratka varchar(10), format varchar(40), popis varchar(60));
insert into cispristup (a_rok, ksymbol, skratka, format, popis) select '2026', '31', 'PES', 'pes', 'Daň za psa' where not exists (select 1 from cispristup where a_rok = '2026' and ksymbol = '31');
-- the kind of fee (pristup) that the payment checks read; from 2013 the taxes 31/23/24 are checked under 02
alter table cispristup add column if not exists pristup varchar(10);
update cispristup set pristup = skratka where pristup is null;
-- the year as 017's payer searches select it (G_RokPodmienka, rok='<year>'), the same as the a_rok that 018 reads
alter table cispristup add column if not exists rok char(4) generated always as (a_rok) stored;
insert into cispristup (a_rok, ksymbol, skratka, format, popis, pristup) select '2026', '02', 'BYT', 'byt', 'Daň z nehnuteľností', 'BYT' where not exists (select 1 from cispristup where a_rok = '2026' and ksymbol = '02');
-- payers registered for a fee in a year (e_skratka<rok>), read by the payment checks
create table if not exists e_skratka2026 (rodcis numeric(10), rodcis1 numeric(10), ks varchar(10));
create table if not exists cisvzn (tmst varchar(30), ks varchar(10), rozdel varchar(40), kod varchar(20), cislo varchar(20), text varchar(100), datplatod varchar(10), datplatdo varchar(10));
-- the bank account of a fee (KS, ROZDEL) for a period, as the pay-by-square code reads it (007 Functions.QRCode.cs)
create table if not exists cisbanucet (tmst varchar(30));
alter table cisbanucet drop column if exists ucet, drop column if exists banka, drop column if exists popis, add column if not exists ks varchar(10), add column if not exists rozdel varchar(40), add column if not exists kod varchar(20),
	add column if not exists datplatod varchar(10), add column if not exists datplatdo varchar(10), add column if not exists iban varchar(34),
	add column if not exists bic varchar(11), add column if not exists konsym varchar(10);
-- instalment calendar (parts 008/014 give it in full): the payment checks select it by a_rok
create table if not exists splatky (tmst varchar(30), rok char(4), ks varchar(10), rodcis numeric(10), pov_rodcis numeric(10),
	suma numeric(12,2) default 0, uhrady numeric(12,2) default 0, splzvysok numeric(12,2) default 0, splzvys1 numeric(12,2) default 0,
	splzvys2 numeric(12,2) default 0, splzvys3 numeric(12,2) default 0, splzvys4 numeric(12,2) default 0);
alter table splatky add column if not exists a_rok char(4);
