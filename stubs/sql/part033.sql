-- Stand-in for SQL Server's reading of a blank text as a date (parts 033/015/031): SQLTranslate turns col = '   '
-- into col = tsql_blank(col, '   '), NULL for a date column (the empty date), the blank itself for any other.
create or replace function tsql_blank(x anyelement, b text) returns anyelement language plpgsql immutable as $$
begin
	if pg_typeof(x) in ('date'::regtype, 'timestamp'::regtype, 'timestamptz'::regtype) then
		return null;
	end if;
	return b;
end $$;
