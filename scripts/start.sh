#!/usr/bin/env bash
# Starts the program: builds if needed, brings up the project's MariaDB (loading db/ on first start),
# and runs CrmClient.exe under Mono on $DISPLAY, or on an Xvfb of its own when there is none.
# Stops the MariaDB and Xvfb it started when the program ends.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
export MONO_IOMAP=all
[ -f bin/CrmClient.exe ] || dotnet build CrmClient.sln -nologo -v q
started_db= started_x= started_photo=
cleanup() {
  [ -n "$started_db" ] && "$top/scripts/db.sh" stop
  "$top/scripts/update-server.sh" stop
  [ -n "$started_photo" ] && kill "$started_photo" 2>/dev/null
  [ -n "$started_x" ] && kill "$started_x" 2>/dev/null || true
}
trap cleanup EXIT
if ! { [ -f bin/mariadb/pid ] && kill -0 "$(cat bin/mariadb/pid)" 2>/dev/null; }; then
  scripts/db.sh start; started_db=1
fi
scripts/update-server.sh start
# The notices' photo server stand-in (stubs/PhotoServer), keeping the images in bin/photos.
. ./settings.env
mono bin/PhotoServer.exe "$PHOTO_PORT" bin/photos >/dev/null 2>&1 & started_photo=$!
if [ -z "$DISPLAY" ]; then
  Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 & started_x=$!
  export DISPLAY=:98
  for i in $(seq 50); do [ -e /tmp/.X11-unix/X98 ] && break; sleep 0.1; done
fi
cd bin && mono CrmClient.exe || true
# 更换用户 and a password change restart the program as a new process, an update through the updater
# (WebUpdateClient.exe, which ends the program and starts it anew): wait for them too.
while pgrep -f "$top/bin[/\\](CrmClient|WebUpdateClient)\.exe" >/dev/null; do sleep 1; done
