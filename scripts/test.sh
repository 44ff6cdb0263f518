#!/usr/bin/env bash
# Builds everything and runs the tests: starts its own MariaDB (settings.env) and, without a display, Xvfb;
# stops what it started; exits non-zero when the build or a test fails.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
. ./settings.env
export DB_PORT UPDATE_PORT PHOTO_PORT MONO_IOMAP=all
dotnet build CrmClient.sln -nologo -v q
started_x= started_photo=
cleanup() {
  scripts/db.sh stop
  scripts/update-server.sh stop
  [ -n "$started_photo" ] && kill "$started_photo" 2>/dev/null
  [ -n "$started_x" ] && kill "$started_x" 2>/dev/null || true
}
trap cleanup EXIT
scripts/db.sh start --fresh
scripts/update-server.sh start
# The notices' photo server stand-in (stubs/PhotoServer), keeping the images in bin/photos.
mono bin/PhotoServer.exe "$PHOTO_PORT" bin/photos >/dev/null 2>&1 & started_photo=$!
if [ -z "$DISPLAY" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 & started_x=$!
  export DISPLAY=:97
  for i in $(seq 50); do [ -e /tmp/.X11-unix/X97 ] && break; sleep 0.1; done
fi
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mono "$runner" bin/tests/Tests.dll -parallel none
