#!/usr/bin/env bash
# Starts a MariaDB server for Bravafen on 127.0.0.1 with its own data folder (installed on the
# first run), and a user that the program connects with. Does nothing if it already answers.
#   BAZA_DIR (default /tmp/bravafen-mariadb), BAZA_PORT (3306), BAZA_USER/BAZA_PASS (bravafen).
set -eu
DIR=${BAZA_DIR:-/tmp/bravafen-mariadb}
PORT=${BAZA_PORT:-3306}
USR=${BAZA_USER:-bravafen}
PASS=${BAZA_PASS:-bravafen}
CNF=$DIR/my.cnf
ping() { mariadb-admin --defaults-file="$CNF" -uroot ping >/dev/null 2>&1; }
mkdir -p "$DIR"
cat > "$CNF" <<CNF
[client]
socket=$DIR/mysqld.sock
port=$PORT
[mysqld]
datadir=$DIR/data
socket=$DIR/mysqld.sock
pid-file=$DIR/mysqld.pid
port=$PORT
bind-address=127.0.0.1
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_polish_ci
skip-log-bin
user=root
CNF
if ping; then echo "MariaDB already running on 127.0.0.1:$PORT"; exit 0; fi
if [ ! -d "$DIR/data/mysql" ]; then
  mariadb-install-db --defaults-file="$CNF" --auth-root-authentication-method=normal --skip-test-db >"$DIR/install.log" 2>&1
fi
nohup mariadbd --defaults-file="$CNF" >"$DIR/mariadbd.log" 2>&1 &
for i in $(seq 1 60); do ping && break; sleep 0.5; done
ping || { cat "$DIR/mariadbd.log"; exit 1; }
mariadb --defaults-file="$CNF" -uroot <<SQL
CREATE USER IF NOT EXISTS '$USR'@'127.0.0.1' IDENTIFIED BY '$PASS';
CREATE USER IF NOT EXISTS '$USR'@'localhost' IDENTIFIED BY '$PASS';
GRANT ALL PRIVILEGES ON *.* TO '$USR'@'127.0.0.1' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO '$USR'@'localhost' WITH GRANT OPTION;
FLUSH PRIVILEGES;
SQL
echo "MariaDB running on 127.0.0.1:$PORT (user $USR)"
