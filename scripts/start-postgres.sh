#!/usr/bin/env bash
# Installs (when missing) and starts the local PostgreSQL 15 cluster the back end and its tests use,
# and gives role postgres the password postgres (see src/appsettings.json).
set -euo pipefail
if ! command -v pg_ctlcluster >/dev/null 2>&1 || ! pg_lsclusters 2>/dev/null | grep -q '^15 *main'; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
pg_lsclusters | grep -q '^15 *main.*online' || pg_ctlcluster 15 main start
for i in $(seq 1 30); do
  su postgres -c "pg_isready -q" && break
  sleep 1
done
su postgres -c "psql -q -c \"ALTER ROLE postgres PASSWORD 'postgres'\""
