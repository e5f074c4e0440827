#!/usr/bin/env bash
# Starts the stand-in for the product's server (see README.md): MariaDB when it is not running,
# its database and user, the configuration file the server reads, then php's built-in web server
# on 127.0.0.1:${PORT:-8089} in the background (pid in run/php.pid, log in run/php.log).
# RENNOVO_SEED names a file of operators to store, one a line:
#   ID PASSWORD [LEVEL] [ACTIVE] [PASSWORD_CHANGE] [FULLNAME] [GROUPS]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${PORT:-8089}"
db_name="${RENNOVO_DB_NAME:-rennovo}"
db_user="${RENNOVO_DB_USER:-rennovo}"
db_pass="${RENNOVO_DB_PASS:-rennovo}"
db_pre="${RENNOVO_DB_PREFIX:-rv_}"
mkdir -p "$here/run"

# MariaDB
if ! mariadb-admin ping >/dev/null 2>&1; then
  if [ "$(id -u)" -ne 0 ]; then
    echo "MariaDB is not running and starting it needs root" >&2
    exit 1
  fi
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  service mariadb start >/dev/null 2>&1 || (mysqld_safe >"$here/run/mysqld.log" 2>&1 &)
  for _ in $(seq 1 60); do
    mariadb-admin ping >/dev/null 2>&1 && break
    sleep 0.5
  done
  mariadb-admin ping >/dev/null 2>&1 || { echo "MariaDB did not start" >&2; exit 1; }
fi
mariadb -uroot <<SQL
CREATE DATABASE IF NOT EXISTS \`$db_name\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$db_user'@'localhost' IDENTIFIED BY '$db_pass';
CREATE USER IF NOT EXISTS '$db_user'@'127.0.0.1' IDENTIFIED BY '$db_pass';
ALTER USER '$db_user'@'localhost' IDENTIFIED BY '$db_pass';
ALTER USER '$db_user'@'127.0.0.1' IDENTIFIED BY '$db_pass';
GRANT ALL PRIVILEGES ON \`$db_name\`.* TO '$db_user'@'localhost';
GRANT ALL PRIVILEGES ON \`$db_name\`.* TO '$db_user'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL

# The configuration file, in the form the programs write (PhpConfig.CreatePHP's keys)
cat >"$here/config.inc.php" <<CONF
<?php
\$_CONFIG['db_use'] = '1';
\$_CONFIG['db_host'] = '127.0.0.1';
\$_CONFIG['db_user'] = '$db_user';
\$_CONFIG['db_pass'] = '$db_pass';
\$_CONFIG['db_name'] = '$db_name';
\$_CONFIG['db_pre'] = '$db_pre';
\$_CONFIG['gl_site_name'] = 'RennoVo';
\$_CONFIG['gl_language_default'] = 'en';
\$_CONFIG['timeout_clients'] = '${RENNOVO_TIMEOUT_CLIENTS:-30}';
\$_CONFIG['client_polling_frequency'] = '${RENNOVO_POLL_FREQUENCY:-5}';
\$_CONFIG['track_timeout'] = '${RENNOVO_TRACK_TIMEOUT:-120}';
\$_CONFIG['max_idle_time'] = '${RENNOVO_MAX_IDLE_TIME:-1800}';
?>
CONF

# Operators to seed
if [ -n "${RENNOVO_SEED:-}" ]; then
  while read -r -a fields; do
    [ ${#fields[@]} -ge 2 ] && [ "${fields[0]:0:1}" != "#" ] || continue
    php "$here/add_operator.php" "${fields[@]}" >/dev/null
  done <"$RENNOVO_SEED"
fi

# The web server
if [ -f "$here/run/php.pid" ] && kill -0 "$(cat "$here/run/php.pid")" 2>/dev/null; then
  kill "$(cat "$here/run/php.pid")" 2>/dev/null || true
  sleep 0.3
fi
nohup php -S "127.0.0.1:$port" -t "$here" >"$here/run/php.log" 2>&1 &
echo $! >"$here/run/php.pid"
for _ in $(seq 1 40); do
  curl -s -o /dev/null "http://127.0.0.1:$port/" && break
  sleep 0.25
done
echo "RennoVo server stand-in at http://127.0.0.1:$port/"
