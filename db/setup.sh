#!/bin/bash
# Makes the VMGold MI database ready: starts PostgreSQL when it is not running, creates the
# login role vmgold (password vmgold) and the database (default vmgold) when missing, and loads
# db/schema.sql into it as vmgold. Run as root. Safe to run again: stored data is kept.
#   bash db/setup.sh [dbname]
set -euo pipefail

dbname="${1:-vmgold}"
schema="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/schema.sql"

if [[ ! "$dbname" =~ ^[A-Za-z_][A-Za-z0-9_]*$ ]]; then
	echo "setup.sh: '$dbname' is not a plain database name" >&2
	exit 2
fi

if ! pg_isready -q -h localhost; then
	service postgresql start >/dev/null
	for _ in $(seq 1 30); do
		pg_isready -q -h localhost && break
		sleep 1
	done
	pg_isready -q -h localhost || { echo "setup.sh: PostgreSQL did not start" >&2; exit 1; }
fi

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
