#!/usr/bin/env bash
# Creates (anew) the local PostgreSQL role and database "belsavia" from schema.sql, and the
# maintenance database "belsavia_main" from main.sql when it is missing.
# The role's password follows Beallitasok: the MD5 (lowercase hex) of the tax number (adoszam)
# in belsavia.ini. Usage: create-db.sh ADOSZAM [DBNAME]   (run as root or as the postgres user)
set -euo pipefail
adoszam="$1"
db="${2:-belsavia}"
here="$(cd "$(dirname "$0")" && pwd)"
jelszo="$(printf '%s' "$adoszam" | md5sum | cut -d' ' -f1)"
as_pg() { if [ "$(id -un)" = postgres ]; then "$@"; else su postgres -c "$(printf '%q ' "$@")"; fi; }
as_pg psql -q -v ON_ERROR_STOP=1 -d postgres -c "DROP DATABASE IF EXISTS $db WITH (FORCE)"
as_pg psql -q -v ON_ERROR_STOP=1 -d postgres -c "DO \$\$BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname='belsavia') THEN CREATE ROLE belsavia LOGIN; END IF; END\$\$"
as_pg psql -q -v ON_ERROR_STOP=1 -d postgres -c "ALTER ROLE belsavia CREATEDB CREATEROLE PASSWORD '$jelszo'"
# the web shop's login; the settings window sets its password (DBCore.AdatbazisJelszotModosit)
as_pg psql -q -v ON_ERROR_STOP=1 -d postgres -c "DO \$\$BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname='webaruhaz') THEN CREATE ROLE webaruhaz LOGIN; END IF; END\$\$"
as_pg psql -q -v ON_ERROR_STOP=1 -d postgres -c "CREATE DATABASE $db OWNER belsavia ENCODING 'UTF8' TEMPLATE template0"
PGPASSWORD="$jelszo" psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U belsavia -d "$db" -f "$here/schema.sql"
# the maintenance database (closings, banned status, trial start), kept when it exists
if [ -z "$(as_pg psql -Atq -d postgres -c "SELECT 1 FROM pg_database WHERE datname='belsavia_main'")" ]; then
  as_pg psql -q -v ON_ERROR_STOP=1 -d postgres -c "CREATE DATABASE belsavia_main OWNER belsavia ENCODING 'UTF8' TEMPLATE template0"
  PGPASSWORD="$jelszo" psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U belsavia -d belsavia_main -f "$here/main.sql"
fi
echo "database $db created from schema.sql"
