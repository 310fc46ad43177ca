-- Part 036's shell commands (ShellOkno_external_class.cs): the code lists they load for the fee shown (KS 31 of DANZNEH.ini)
-- and the year 2026: contracts and their subjects (NaplnG_Zmluvy), the fee descriptions (NaplnComboPopis), advertising kinds (W_Reklama).
create table if not exists ciszml31 (popis varchar(100));
create table if not exists cispredmet31 (popis varchar(100));
create table if not exists spravpop_cisel2026 (ks varchar(10), popis varchar(100), poplatok numeric(12,2) default 0);
create table if not exists cisrekl (popis varchar(100));
