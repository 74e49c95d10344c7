#!/usr/bin/env bash
# Stops what start.sh started: the stand-in and its MariaDB.
here=$(cd "$(dirname "$0")" && pwd)
run=${TDS_RUN_DIR:-/tmp/dealership-sql}
export PATH="$PATH:/usr/sbin:/sbin"
if [ -f "$run/tdsserver.pid" ]; then
  kill "$(cat "$run/tdsserver.pid")" 2>/dev/null || true
  rm -f "$run/tdsserver.pid"
fi
mariadb-admin --no-defaults --socket="$run/mysqld.sock" -u root shutdown 2>/dev/null || true
