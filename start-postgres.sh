#!/bin/bash
# Installs Debian's PostgreSQL when it is missing and starts a local server on 127.0.0.1:5432
# whose login postgres has the password postgrespass. Running it again does no harm.
set -e
if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main >/dev/null
# A server that was killed leaves its lock files, whose process number another process may hold now.
if ! pg_isready -q; then
    rm -f "/var/lib/postgresql/$version/main/postmaster.pid" /var/run/postgresql/.s.PGSQL.5432.lock
    pg_ctlcluster "$version" main start
fi
su postgres -c "psql -q -c \"alter user postgres password 'postgrespass'\""
