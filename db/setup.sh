#!/bin/bash
# Makes the VMGold MI database ready: starts PostgreSQL when it is not running, creates the
# login role vmgold (password vmgold) and the database (default vmgold) when missing, and loads
# db/schema.sql into it as vmgold. Run as root. Safe to run again: stored data is kept.
#   bash db/setup.sh [dbname]
set -euo pipefail

dbname="${1:-vmgold}"
schema="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/schema.sql"

pg_isready -q -h localhost || service postgresql start

as_postgres() {
	runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -d postgres "$@"
}

if [ "$(as_postgres -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'vmgold'")" != "1" ]; then
	as_postgres -c "CREATE ROLE vmgold LOGIN PASSWORD 'vmgold'"
fi

if [ "$(as_postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$dbname'")" != "1" ]; then
	as_postgres -c "CREATE DATABASE \"$dbname\" OWNER vmgold"
fi

PGPASSWORD=vmgold psql -X -h localhost -U vmgold -d "$dbname" -v ON_ERROR_STOP=1 -q -f "$schema"
echo "setup.sh: database $dbname is ready"
