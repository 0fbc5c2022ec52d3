#!/usr/bin/env bash
# Installs what is missing (as root), starts the database, builds everything and runs every test.
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for package in mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth postgresql; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi

# The LED dialog's database: the machine's PostgreSQL, with the role, database and schema that
# the app's App.config names.
if [ -z "$(pg_lsclusters -h)" ]; then
    pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main
fi
read -r version cluster port status _ <<< "$(pg_lsclusters -h | head -1)"
if [[ "$status" != online* ]]; then
    # A server stopped with its sandbox leaves its socket lock behind, and a process that now
    # has the old PID would make the new server refuse to start.
    rm -f "/var/run/postgresql/.s.PGSQL.$port" "/var/run/postgresql/.s.PGSQL.$port.lock"
    pg_ctlcluster "$version" "$cluster" start
fi
for attempt in $(seq 30); do pg_isready -q -h localhost && break; sleep 1; done
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
SELECT 'CREATE ROLE welsario LOGIN PASSWORD ''welsario''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'welsario') \gexec
SELECT 'CREATE DATABASE welsario OWNER welsario ENCODING ''UTF8'' TEMPLATE template0' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'welsario') \gexec
SQL
PGPASSWORD=welsario psql -q -v ON_ERROR_STOP=1 -h localhost -U welsario -d welsario -f 001_WelsaRioPagesApp/src/Database/schema.sql

xvfb-run -a dotnet test WelsaRio.slnx
