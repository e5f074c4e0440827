#!/usr/bin/env bash
# Stops the stand-in's web server that start.sh started (MariaDB keeps running; with --all it is
# stopped too).
here="$(cd "$(dirname "$0")" && pwd)"
if [ -f "$here/run/php.pid" ]; then
  kill "$(cat "$here/run/php.pid")" 2>/dev/null || true
  rm -f "$here/run/php.pid"
fi
if [ "${1:-}" = "--all" ]; then
  mariadb-admin shutdown 2>/dev/null || service mariadb stop >/dev/null 2>&1 || true
fi
