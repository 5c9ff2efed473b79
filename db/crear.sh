#!/usr/bin/env bash
# Crea las bases de datos del complemento en un cluster privado de PostgreSQL (127.0.0.1:55432,
# autenticacion trust en loopback): la del POS (icgfrontrest), la central (valtanex) y la del hotel (db_obvirix).
# Si el cluster no existe lo crea; si no esta corriendo lo inicia. Las bases se crean de nuevo.
set -euo pipefail
cd "$(dirname "$0")"
PUERTO=55432
DATOS=${ZALLEVEL_PGDATA:-/tmp/zallevel-pg}
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)

if [ ! -s "$DATOS/PG_VERSION" ]; then
  mkdir -p "$DATOS"
  chown postgres:postgres "$DATOS"
  runuser -u postgres -- "$BIN/initdb" -D "$DATOS" -A trust -U postgres -E UTF8 >/dev/null
fi
if ! runuser -u postgres -- "$BIN/pg_ctl" -D "$DATOS" status >/dev/null 2>&1; then
  runuser -u postgres -- "$BIN/pg_ctl" -D "$DATOS" -l "$DATOS/servidor.log" -w \
    -o "-p $PUERTO -k /tmp -c listen_addresses=127.0.0.1" start >/dev/null
fi

sql() { PGOPTIONS="-c client_min_messages=warning" psql -h 127.0.0.1 -p "$PUERTO" -U postgres -v ON_ERROR_STOP=1 -q "$@"; }
for rol in sa pgdba ralvibex; do
  sql -c "DO \$\$ BEGIN CREATE ROLE $rol SUPERUSER LOGIN; EXCEPTION WHEN duplicate_object THEN NULL; END \$\$;"
done
for base in icgfrontrest valtanex db_obvirix; do
  sql -c "DROP DATABASE IF EXISTS $base WITH (FORCE);" -c "CREATE DATABASE $base;"
done
sql -d icgfrontrest -f pos.sql
sql -d valtanex -f valtanex.sql
sql -d db_obvirix -f primavera.sql

# MariaDB privado en 127.0.0.1:53306 para la base web de Cliente Estrella (DSN web_server_gl).
MYDATOS=${ZALLEVEL_MYDATA:-/tmp/zallevel-mariadb}
if [ ! -d "$MYDATOS/mysql" ]; then
  mkdir -p "$MYDATOS"
  chown mysql:mysql "$MYDATOS"
  mariadb-install-db --user=mysql --datadir="$MYDATOS" >/dev/null
fi
if ! mariadb-admin --socket="$MYDATOS/mysqld.sock" -uroot ping >/dev/null 2>&1; then
  mariadbd --user=mysql --datadir="$MYDATOS" --port=53306 --bind-address=127.0.0.1 --socket="$MYDATOS/mysqld.sock" \
    --pid-file="$MYDATOS/mysqld.pid" --log-error="$MYDATOS/error.log" >/dev/null 2>&1 &
  for i in $(seq 1 100); do mariadb-admin --socket="$MYDATOS/mysqld.sock" -uroot ping >/dev/null 2>&1 && break; sleep 0.2; done
fi
mariadb --socket="$MYDATOS/mysqld.sock" -uroot -e "DROP DATABASE IF EXISTS web_server_gl; CREATE DATABASE web_server_gl CHARACTER SET utf8mb4;
  DROP USER IF EXISTS ''@'localhost'; DROP USER IF EXISTS ''@'$(hostname)';
  CREATE USER IF NOT EXISTS 'web'@'%' IDENTIFIED BY ''; GRANT ALL ON web_server_gl.* TO 'web'@'%';"
mariadb --socket="$MYDATOS/mysqld.sock" -uroot --default-character-set=utf8mb4 web_server_gl < web.sql
echo "Bases de datos creadas en 127.0.0.1:$PUERTO (PostgreSQL) y 127.0.0.1:53306 (MariaDB)"
