#!/usr/bin/env bash
# Starts PostgreSQL and creates the service's role, database and tables (src/schema.sql) where they are missing.
# The names and password are those of the connection strings in src/App.config.
set -e
cd "$(dirname "$0")"
service postgresql start > /dev/null
runuser -u postgres -- psql -q <<'SQL'
DO $$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'herecut') THEN CREATE ROLE herecut LOGIN PASSWORD 'herecut'; END IF; END$$;
SQL
runuser -u postgres -- psql -tAc "SELECT 1 FROM pg_database WHERE datname = 'herecut'" | grep -q 1 || runuser -u postgres -- createdb -O herecut herecut
PGPASSWORD=herecut PGOPTIONS="-c client_min_messages=warning" psql -v ON_ERROR_STOP=1 -h localhost -U herecut -d herecut -q -f src/schema.sql
