#!/usr/bin/env bash
# Runs a command with the database up: starts PostgreSQL 15 (installing Debian's package only
# where it is missing), creates role and database backend where missing and applies
# stubs/SqlServer/compat.sql to a new database; starts the SQL Server stand-in (stubs/SqlServer) in
# the background and stops it when the command ends.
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
build=$(dotnet build stubs/SqlServer -v q -nologo 2>&1) || { echo "$build"; exit 1; }
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll >/dev/null &
stand_in=$!
trap 'kill $stand_in 2>/dev/null' EXIT
for _ in $(seq 1 100); do
  (echo >/dev/tcp/127.0.0.1/1433) 2>/dev/null && break
  sleep 0.2
done
"$@"
