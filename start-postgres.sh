#!/usr/bin/env bash
# Starts a throwaway PostgreSQL 15 on localhost:5432 (trust authentication, its data in a temporary
# folder) and creates the database nhibernate. Does nothing where they already answer.
set -eu
bin=/usr/lib/postgresql/15/bin

# initdb and postgres refuse to run as root.
as_owner() {
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

if ! "$bin/pg_isready" -q -h localhost -p 5432 2>/dev/null; then
    if [ ! -x "$bin/pg_ctl" ]; then
        apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
    fi
    data=$(mktemp -d)
    [ "$(id -u)" = 0 ] && chown postgres "$data"
    as_owner "$bin/initdb" -D "$data" -U postgres -A trust >/dev/null
    as_owner "$bin/pg_ctl" -D "$data" -l "$data/server.log" -w -o "-h localhost -p 5432 -k $data" start
fi

psql -h localhost -U postgres -d nhibernate -c '' 2>/dev/null || createdb -h localhost -U postgres nhibernate
