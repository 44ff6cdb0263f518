#!/usr/bin/env bash
# Starts (start) or stops (stop) the update service stand-in (stubs/UpdateServer): it serves the files of
# bin/update/ to WebUpdateClient.exe on 127.0.0.1 at UPDATE_PORT of settings.env.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
. "$top/settings.env"
pid="$top/bin/update-server.pid"
case "$1" in
start)
  mkdir -p "$top/bin/update"
  mono "$top/bin/UpdateServer.exe" "$UPDATE_PORT" "$top/bin/update" >>"$top/bin/update-server.log" 2>&1 &
  echo $! >"$pid"
  for i in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$UPDATE_PORT") 2>/dev/null && break; sleep 0.1; done
  ;;
stop)
  [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null || true
  rm -f "$pid"
  ;;
esac
