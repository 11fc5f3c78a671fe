#!/usr/bin/env bash
# Starts the local PostgreSQL cluster and gives the postgres user the password of the default connection string
# (Host=localhost;Username=postgres;Password=postgres). Used by the start command and by .ci/run.
set -euo pipefail
version=$(pg_lsclusters -h | awk 'NR==1{print $1}')
if [ -z "$version" ]; then
    version=$(ls /usr/lib/postgresql | sort -n | tail -1)
    pg_createcluster "$version" main >/dev/null
fi
pg_ctlcluster "$version" main start 2>/dev/null || true
for i in $(seq 30); do pg_isready -q -h localhost && break; sleep 1; done
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
