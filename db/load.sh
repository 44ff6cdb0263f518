#!/usr/bin/env bash
# Loads the schema: every db/*.sql in name order, into the database $DB_NAME through the given client command.
# usage: db/load.sh mariadb -S <socket> -uroot
set -e
here=$(cd "$(dirname "$0")" && pwd)
. "$here/../settings.env"
"$@" -e "DROP DATABASE IF EXISTS \`$DB_NAME\`; CREATE DATABASE \`$DB_NAME\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
for f in "$here"/*.sql; do
  sed -e "s/@@DB_PORT@@/$DB_PORT/g" -e "s/@@UPDATE_PORT@@/$UPDATE_PORT/g" -e "s/@@PHOTO_PORT@@/$PHOTO_PORT/g" "$f" | "$@" "$DB_NAME"
done
