#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL (the store's database server here) and creates the
# store database "posdb" (user pos / password pos) from stubs/pos-db.sql, then builds.
set -euo pipefail
cd "$(dirname "$0")/.."
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
command -v xauth >/dev/null || need="$need xauth"
command -v pg_ctlcluster >/dev/null || need="$need postgresql"
[ -d /usr/share/fonts/truetype/wqy ] || need="$need fonts-wqy-zenhei"
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
service postgresql start >/dev/null
for i in $(seq 1 30); do su postgres -c "psql -tAc 'SELECT 1'" >/dev/null 2>&1 && break; sleep 1; done
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -tA $*"; }
[ "$(psql_pg "-c \"SELECT 1 FROM pg_roles WHERE rolname='pos'\"")" = "1" ] ||
    psql_pg "-c \"CREATE ROLE pos LOGIN SUPERUSER PASSWORD 'pos'\"" >/dev/null
if [ "$(psql_pg "-c \"SELECT 1 FROM pg_database WHERE datname='posdb'\"")" != "1" ]; then
    psql_pg "-c 'CREATE DATABASE posdb OWNER pos'" >/dev/null
    PGPASSWORD=pos psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U pos -d posdb -f stubs/pos-db.sql >/dev/null
fi
dotnet build Quanerel.MSG.Assistant.sln -nologo -v q
