-- Part 008: the register's Iba ÚPVS box lists the payers whose rows of the current fee came by ÚPVS (id_upvs filled);
-- every fee table the register can be on holds the column (runs after the parts' files that create the tables).
do $$ declare c text; begin
	foreach c in array array['byt2026', 'pozemky2026', 'stavby2026', 'hroby2026', 'jasle2026', 'jpd242026', 'jpd272026', 'jpdfv2026',
		'socialnep2026', 'odpady2026', 'rozvoj2026', 'stocne2026', 'ubytkap2026', 'verej2026', 'zmluvy2026', 'zmluvynajb2026'] loop
		execute format('alter table %I add column if not exists id_upvs varchar(60)', c);
	end loop;
end $$;
