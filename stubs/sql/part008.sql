-- Stand-in for SQL Server's TRY_CAST(x AS DATETIME) (written try_timestamp(x) by the SQL rewrite: NULL where x is no
-- date) and FORMAT(such a date, '.NET pattern') (written tsql_format), as part 008's population-register repair (EO_OpravDatumZmeny) uses them.
create or replace function try_timestamp(text) returns timestamp language plpgsql immutable as $$
begin
	return $1::timestamp;
exception when others then
	return null;
end $$;
create or replace function tsql_format(timestamp, text) returns text language sql immutable as $$
	select to_char($1, replace(replace(replace(replace(replace($2, 'yyyy', 'YYYY'), 'dd', 'DD'), 'HH', 'HH24'), 'mm', 'MI'), 'ss', 'SS')) $$;
