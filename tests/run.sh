#!/usr/bin/env bash
# Builds the library, the example and the tests, starts a MariaDB of its own on 127.0.0.1:3307
# with the test database and user that tests/MYSQLDBTests.cs names, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null || ! command -v mariadbd >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mariadb-server xvfb
fi

data=$(mktemp -d)
mariadb-install-db --user=root --datadir="$data/db" >/dev/null
mariadbd --user=root --datadir="$data/db" --socket="$data/sock" --port=3307 \
    --bind-address=127.0.0.1 --skip-name-resolve >"$data/log" 2>&1 &
server=$!
trap 'kill $server; wait $server; rm -rf "$data"' EXIT
for i in $(seq 60); do
    mariadb-admin --socket="$data/sock" ping >/dev/null 2>&1 && break
    sleep 1
done
mariadb --socket="$data/sock" -u root <<'SQL'
CREATE DATABASE boomtest;
CREATE USER 'boomtest'@'127.0.0.1' IDENTIFIED BY 'boomtest';
GRANT ALL ON boomtest.* TO 'boomtest'@'127.0.0.1';
SQL
mariadb --socket="$data/sock" -u root boomtest < src/boom.sql

dotnet build example
xvfb-run -a dotnet test tests
