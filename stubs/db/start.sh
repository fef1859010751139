#!/usr/bin/env bash
# Stands for the ODBC data source JYdatum (an Access file at the time): a PostgreSQL server of its own on 127.0.0.1:55432.
set -e
schema=$(cd "$(dirname "$0")/../../002_mibevex/db" && pwd)/jydatum.sql
data=/tmp/mibevex-db
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if as_pg "$bin/pg_ctl" status -D "$data/pgdata" >/dev/null 2>&1; then exit 0; fi
mkdir -p "$data"
[ "$(id -u)" = 0 ] && chown postgres "$data"
[ -f "$data/pgdata/PG_VERSION" ] || as_pg "$bin/initdb" -D "$data/pgdata" -E UTF8 --locale=C -A trust -U postgres >/dev/null
as_pg "$bin/pg_ctl" start -w -D "$data/pgdata" -l "$data/server.log" \
  -o "-c listen_addresses=127.0.0.1 -p 55432 -c unix_socket_directories=$data" >/dev/null
psql="psql -h 127.0.0.1 -p 55432 -U postgres -v ON_ERROR_STOP=1 -qAt"
if [ -z "$($psql -d postgres -c "SELECT 1 FROM pg_database WHERE datname='jydatum'")" ]; then
  $psql -d postgres -c "CREATE ROLE admin LOGIN" 2>/dev/null || true
  $psql -d postgres -c "CREATE DATABASE jydatum OWNER admin"
  $psql -U admin -d jydatum -f "$schema"
fi
