#!/usr/bin/env bash
# Starts (start) or stops (stop) the project's own MariaDB: data folder under bin/, 127.0.0.1 only,
# port from settings.env. start creates the user and loads db/ when the database doesn't exist yet;
# start --fresh loads db/ anew.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
. "$top/settings.env"
data="$top/bin/mariadb"
sock="$data/sock"
case "$1" in
start)
  mkdir -p "$top/bin"
  if [ ! -d "$data/mysql" ]; then
    rm -rf "$data"; mkdir -p "$data"; chown mysql:mysql "$data"
    mariadb-install-db --user=mysql --datadir="$data" >/dev/null
  fi
  mariadbd --user=mysql --datadir="$data" --socket="$sock" --port="$DB_PORT" --bind-address=127.0.0.1 \
    --pid-file="$data/pid" --log-error="$data/error.log" --sql-mode=NO_ENGINE_SUBSTITUTION \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --skip-log-bin &
  for i in $(seq 60); do mariadb -S "$sock" -uroot -e "select 1" >/dev/null 2>&1 && break; sleep 0.5; done
  mariadb -S "$sock" -uroot -e "CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASSWORD'; GRANT ALL ON \`$DB_NAME\`.* TO '$DB_USER'@'127.0.0.1'; GRANT SELECT ON mysql.proc TO '$DB_USER'@'127.0.0.1';"
  if [ "$2" = --fresh ] || ! mariadb -S "$sock" -uroot -e "use \`$DB_NAME\`" 2>/dev/null; then
    "$top/db/load.sh" mariadb -S "$sock" -uroot
  fi
  ;;
stop)
  [ -f "$data/pid" ] && kill "$(cat "$data/pid")" 2>/dev/null || true
  for i in $(seq 60); do [ -f "$data/pid" ] || break; sleep 0.5; done
  ;;
esac
