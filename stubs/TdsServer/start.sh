#!/usr/bin/env bash
# Starts the SQL Server stand-in for tests and runs: MariaDB on loopback (own datadir), the
# program's database and login, and stubs/TdsServer listening on the port from App.config.
# Run from anywhere; stop.sh stops both. TDS_RUN_DIR moves the datadir, logs and pid files.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
run=${TDS_RUN_DIR:-/tmp/dealership-sql}
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$here/App.config"; }
port=$(setting Port)
dbport=$(setting MariaDbPort)
database=Dealership login=dealership password=dealership
export PATH="$PATH:/usr/sbin:/sbin"

if ! command -v mariadbd >/dev/null; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server >/dev/null
fi
mkdir -p "$run"
sock="$run/mysqld.sock"
if [ ! -d "$run/data/mysql" ]; then
  mariadb-install-db --no-defaults --user=root --datadir="$run/data" >"$run/install.log" 2>&1
fi
if ! mariadb-admin --no-defaults --socket="$sock" -u root ping >/dev/null 2>&1; then
  mariadbd --no-defaults --user=root --datadir="$run/data" --socket="$sock" --port="$dbport" \
    --bind-address=127.0.0.1 --pid-file="$run/mysqld.pid" --log-error="$run/mysqld.err" \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --sql-mode=MSSQL >/dev/null 2>&1 &
  for i in $(seq 60); do
    mariadb-admin --no-defaults --socket="$sock" -u root ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
new=$(mariadb --no-defaults --socket="$sock" -u root -N -e "select count(*) = 0 from information_schema.schemata where schema_name = '$database'")
mariadb --no-defaults --socket="$sock" -u root -e "
  create database if not exists $database;
  create user if not exists '$login'@'localhost' identified by '$password';
  create user if not exists '$login'@'127.0.0.1' identified by '$password';
  grant all on *.* to '$login'@'localhost';
  grant all on *.* to '$login'@'127.0.0.1';"

# Runs from a copy, so that later builds of the solution can replace bin/ meanwhile.
[ -f "$here/bin/Debug/TdsServer.exe" ] || dotnet build "$here/TdsServer.csproj" -v q -nologo >/dev/null
rm -rf "$run/bin" && cp -r "$here/bin/Debug" "$run/bin"
exe="$run/bin/TdsServer.exe"
if [ "$new" = 1 ]; then
  mono "$exe" --script "$login" "$password" "$database" "$root/db/schema.sql"
  mono "$exe" --script "$login" "$password" "$database" "$root/db/seed.sql"
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; then
  nohup mono "$exe" >"$run/tdsserver.log" 2>&1 &
  echo $! >"$run/tdsserver.pid"
  for i in $(seq 30); do
    (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null && break
    sleep 1
  done
fi
echo "SQL Server stand-in on 127.0.0.1,$port (MariaDB on 127.0.0.1:$dbport)"
