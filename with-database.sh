#!/usr/bin/env bash
# Runs a command with the database up: starts PostgreSQL 15 (installing Debian's package only
# where it is missing), creates role and database backend where missing and applies
# stubs/SqlServer/compat.sql to a new database.
# Usage: bash with-database.sh COMMAND [ARGS...]
set -euo pipefail
cd "$(dirname "$0")"
if [ ! -x /usr/lib/postgresql/15/bin/postgres ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
pg_ctlcluster 15 main start >/dev/null 2>&1 || pg_ctlcluster 15 main status >/dev/null
psql_admin() { (cd / && runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"); }
if [ -z "$(psql_admin -c "SELECT 1 FROM pg_roles WHERE rolname = 'backend'")" ]; then
  psql_admin -c "CREATE ROLE backend LOGIN PASSWORD 'backend'"
fi
if [ -z "$(psql_admin -c "SELECT 1 FROM pg_database WHERE datname = 'backend'")" ]; then
  psql_admin -c "CREATE DATABASE backend OWNER backend"
  psql_admin -c "ALTER DATABASE backend SET search_path = dbo, public"
  psql_admin -d backend < stubs/SqlServer/compat.sql
fi
"$@"
