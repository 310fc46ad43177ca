#!/usr/bin/env bash
# Brings up a local PostgreSQL cluster on 127.0.0.1:5433 when none answers there (run as root:
# the server runs as the postgres user), creates the role and the database, then loads
# stubs/sql/*.sql and db/*.sql (each can be reloaded).
set -euo pipefail
cd "$(dirname "$0")/.."
PORT=${PGPORT_DANZNEH:-5433}; DATA=${PGDATA_DANZNEH:-/var/tmp/danzneh-pg}
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if ! "$bin/pg_isready" -q -h 127.0.0.1 -p "$PORT"; then
  if [ ! -f "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA"; [ "$(id -u)" = 0 ] && chown postgres: "$DATA"
    as_pg "$bin/initdb" -D "$DATA" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
  fi
  as_pg "$bin/pg_ctl" -D "$DATA" -l "$DATA/server.log" -w -o "-h 127.0.0.1 -p $PORT -k /tmp" start >/dev/null
fi
export PGOPTIONS="-c client_min_messages=warning"
psql=("$bin/psql" -q -h 127.0.0.1 -p "$PORT" -U postgres -v ON_ERROR_STOP=1)
[ "$("${psql[@]}" -tAc "select 1 from pg_roles where rolname='danzneh'" postgres)" = 1 ] \
  || "${psql[@]}" -c "create role danzneh login superuser" postgres
[ "$("${psql[@]}" -tAc "select 1 from pg_database where datname='danzneh'" postgres)" = 1 ] \
  || "${psql[@]}" -c "create database danzneh owner danzneh" postgres
"${psql[@]}" -c "alter database danzneh set datestyle = 'ISO, DMY'" postgres
for f in stubs/sql/*.sql db/*.sql; do "${psql[@]}" -U danzneh -d danzneh -f "$f" >/dev/null; done
