-- Stand-in for the SQL Server built-ins that the program's T-SQL calls, for PostgreSQL (loaded by
-- db/up.sh; can be reloaded). The statements reach PostgreSQL after the rewrite in
-- stubs/VO/SQLTranslate.cs (top, [name], db.dbo., #temp, convert -> tsql_todate/tsql_tochar, isnull).

create schema if not exists tempdb;  -- ## and # tables (SQLTranslate puts them here)

-- str(x [, len [, dec]]): right-aligned, rounded; stars when it does not fit
create or replace function str(x numeric, w int default 10, d int default 0) returns text
language sql immutable as $$
	select case when length(round(x, d)::text) > w then repeat('*', w) else lpad(round(x, d)::text, w) end
$$;
create or replace function str(x float8, w int default 10, d int default 0) returns text
language sql immutable as $$ select str(x::numeric, w, d) $$;

create or replace function len(x text) returns int language sql immutable as $$ select length(rtrim(x)) $$;
create or replace function ltrim(x numeric) returns text language sql immutable as $$ select x::text $$;
create or replace function rtrim(x numeric) returns text language sql immutable as $$ select x::text $$;
create or replace function space(n int) returns text language sql immutable as $$ select repeat(' ', n) $$;
create or replace function replicate(x text, n int) returns text language sql immutable as $$ select repeat(x, n) $$;
create or replace function getdate() returns timestamp language sql stable as $$ select localtimestamp(3) $$;
create or replace function charindex(needle text, hay text, start int default 1) returns int
language sql immutable as $$
	select case when strpos(substr(hay, greatest(start, 1)), needle) = 0 then 0
		else strpos(substr(hay, greatest(start, 1)), needle) + greatest(start, 1) - 1 end
$$;
create or replace function year(d timestamp) returns int language sql immutable as $$ select extract(year from d)::int $$;
create or replace function month(d timestamp) returns int language sql immutable as $$ select extract(month from d)::int $$;
create or replace function day(d timestamp) returns int language sql immutable as $$ select extract(day from d)::int $$;
create or replace function round(x float8, n int) returns float8 language sql immutable as $$ select round(x::numeric, n)::float8 $$;
create or replace function round(x numeric, n int, f int) returns numeric language sql immutable as $$ select case when f = 0 then round(x, n) else trunc(x, n) end $$;

-- convert(datetime, x [, style]) and convert(char, x [, style]) with the SQL Server styles used
create or replace function tsql_todate(x timestamp, style int) returns timestamp language sql immutable as $$ select x $$;
create or replace function tsql_todate(x text, style int) returns timestamp language sql stable as $$
	select case when nullif(trim(x), '') is null then null
		when style in (104, 4) then to_timestamp(trim(x), 'DD.MM.YYYY HH24:MI:SS')::timestamp
		when style in (103, 3) then to_timestamp(trim(x), 'DD/MM/YYYY HH24:MI:SS')::timestamp
		when style in (101, 1) then to_timestamp(trim(x), 'MM/DD/YYYY HH24:MI:SS')::timestamp
		when style in (102, 2) then to_timestamp(trim(x), 'YYYY.MM.DD HH24:MI:SS')::timestamp
		when style = 112 then to_timestamp(trim(x), 'YYYYMMDD')::timestamp
		else trim(x)::timestamp end
$$;
create or replace function tsql_tochar(x timestamp, style int) returns text language sql immutable as $$
	select to_char(x, case style when 104 then 'DD.MM.YYYY' when 4 then 'DD.MM.YY' when 103 then 'DD/MM/YYYY'
		when 101 then 'MM/DD/YYYY' when 102 then 'YYYY.MM.DD' when 112 then 'YYYYMMDD' when 108 then 'HH24:MI:SS'
		when 23 then 'YYYY-MM-DD' when 120 then 'YYYY-MM-DD HH24:MI:SS' when 121 then 'YYYY-MM-DD HH24:MI:SS.MS'
		when 113 then 'DD Mon YYYY HH24:MI:SS:MS'
		else 'Mon DD YYYY HH12:MIAM' end)
$$;
create or replace function tsql_tochar(x timestamptz, style int) returns text language sql stable as $$ select tsql_tochar(x::timestamp, style) $$;
create or replace function tsql_tochar(x numeric, style int) returns text language sql immutable as $$ select x::text $$;
create or replace function tsql_tochar(x float8, style int) returns text language sql immutable as $$ select x::text $$;
create or replace function tsql_tochar(x text, style int) returns text language sql immutable as $$ select x $$;

-- + on text is concatenation; + and - on a datetime and a number add days
create or replace function tsql_concat(a text, b text) returns text language sql immutable as $$ select a || b $$;
create or replace function tsql_adddays(a timestamp, b numeric) returns timestamp language sql immutable as $$ select a + b * interval '1 day' $$;
create or replace function tsql_subdays(a timestamp, b numeric) returns timestamp language sql immutable as $$ select a - b * interval '1 day' $$;
drop operator if exists + (text, text);
create operator + (leftarg = text, rightarg = text, procedure = tsql_concat);
drop operator if exists + (timestamp, numeric);
create operator + (leftarg = timestamp, rightarg = numeric, procedure = tsql_adddays);
drop operator if exists - (timestamp, numeric);
create operator - (leftarg = timestamp, rightarg = numeric, procedure = tsql_subdays);

-- a char(n) value keeps its padding in left(), right() and + as on SQL Server (PostgreSQL's casts to text trim it):
-- left(STAV,1)+'T'+right(STAV,3) of 'E' in char(5) is 'ET' and three blanks
create or replace function tsql_padded(x bpchar) returns text language sql immutable strict as $$ select format('%s', x) $$;
create or replace function left(x bpchar, n int) returns text language sql immutable strict as $$ select pg_catalog.left(tsql_padded(x), n) $$;
create or replace function right(x bpchar, n int) returns text language sql immutable strict as $$ select pg_catalog.right(tsql_padded(x), n) $$;
create or replace function tsql_concat(a bpchar, b text) returns text language sql immutable as $$ select tsql_padded(a) || b $$;
create or replace function tsql_concat(a text, b bpchar) returns text language sql immutable as $$ select a || tsql_padded(b) $$;
create or replace function tsql_concat(a bpchar, b bpchar) returns text language sql immutable as $$ select tsql_padded(a) || tsql_padded(b) $$;
drop operator if exists + (bpchar, text);
create operator + (leftarg = bpchar, rightarg = text, procedure = tsql_concat);
drop operator if exists + (text, bpchar);
create operator + (leftarg = text, rightarg = bpchar, procedure = tsql_concat);
drop operator if exists + (bpchar, bpchar);
create operator + (leftarg = bpchar, rightarg = bpchar, procedure = tsql_concat);

-- The Crypt function of the GCryptZdroj database: a plain stand-in that does no cipher at all.
create schema if not exists gcryptzdroj;
create or replace function gcryptzdroj.crypt(x text, key int) returns text language sql immutable as $$ select x $$;

-- a text column = a number compares as numbers (SQL Server converts the text); text that is no number matches nothing.
-- On text (varchar and char reach it by their casts), so varchar = 'literal' keeps the text comparison.
create or replace function tsql_textnumeq(a text, b numeric) returns boolean language sql immutable as $$
	select case when trim(a) ~ '^[+-]?[0-9]+(\.[0-9]*)?$' then trim(a)::numeric = b end
$$;
drop operator if exists = (text, numeric);
create operator = (leftarg = text, rightarg = numeric, procedure = tsql_textnumeq);
