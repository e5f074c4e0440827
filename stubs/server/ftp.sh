#!/usr/bin/env bash
# Starts the local FTP server the setup wizard uploads the web application to (pyftpdlib on
# Debian's python3, one account with write rights) and php's web server on its folder, which
# serves the uploaded server: FTP at 127.0.0.1:${RENNOVO_FTP_PORT:-2121} (account
# ${RENNOVO_FTP_USER:-rennovo} / ${RENNOVO_FTP_PASS:-rennovo}), the folder RENNOVO_FTP_DIR
# (default run/ftp here) served at http://127.0.0.1:${RENNOVO_FTP_WEB_PORT:-8090}/.
# `ftp.sh stop` stops both.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$here/run"
for name in ftp ftpweb; do
  if [ -f "$here/run/$name.pid" ]; then
    kill "$(cat "$here/run/$name.pid")" 2>/dev/null || true
    rm -f "$here/run/$name.pid"
  fi
done
[ "${1:-}" = stop ] && exit 0

dir="${RENNOVO_FTP_DIR:-$here/run/ftp}"
mkdir -p "$dir"
nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "${RENNOVO_FTP_PORT:-2121}" -w -d "$dir" \
  -u "${RENNOVO_FTP_USER:-rennovo}" -P "${RENNOVO_FTP_PASS:-rennovo}" >"$here/run/ftp.log" 2>&1 &
echo $! >"$here/run/ftp.pid"
nohup php -S "127.0.0.1:${RENNOVO_FTP_WEB_PORT:-8090}" -t "$dir" >"$here/run/ftpweb.log" 2>&1 &
echo $! >"$here/run/ftpweb.pid"
for _ in $(seq 1 40); do
  (echo >/dev/tcp/127.0.0.1/"${RENNOVO_FTP_PORT:-2121}") 2>/dev/null && break
  sleep 0.25
done
echo "FTP server at 127.0.0.1:${RENNOVO_FTP_PORT:-2121} on $dir, served at http://127.0.0.1:${RENNOVO_FTP_WEB_PORT:-8090}/"
