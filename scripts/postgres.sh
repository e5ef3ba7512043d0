#!/usr/bin/env bash
# Installs PostgreSQL 15 from Debian's packages when missing, starts it, and creates the
# role `tormenix` with its databases `tormenix` (the program's) and `tormenix_test` (the tests').
set -euo pipefail
if ! command -v pg_ctlcluster >/dev/null || [ ! -d /etc/postgresql/15/main ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql-15 >/dev/null
fi
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
psql_as_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtAc "$1"; }
[ "$(psql_as_postgres "select 1 from pg_roles where rolname = 'tormenix'")" = 1 ] ||
  psql_as_postgres "create role tormenix login password 'tormenix'"
for db in tormenix tormenix_test; do
  [ "$(psql_as_postgres "select 1 from pg_database where datname = '$db'")" = 1 ] ||
    psql_as_postgres "create database $db owner tormenix"
done
