-- Stand-in for SQL Server's implicit conversion when a char column is compared with a number (where mesiac=3).
create or replace function tsql_eq_bpchar_int(bpchar, integer) returns boolean language sql immutable as $$ select rtrim($1) = $2::text $$;
do $$ begin
	if not exists (select 1 from pg_operator where oprname = '=' and oprleft = 'bpchar'::regtype and oprright = 'integer'::regtype) then
		create operator = (leftarg = bpchar, rightarg = integer, procedure = tsql_eq_bpchar_int);
	end if;
end $$;
