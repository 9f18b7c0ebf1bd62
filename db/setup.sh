#!/bin/bash
# データベースの準備: 127.0.0.1:${EST_PORT:-3306} に MariaDB が無ければ起動し、
# estdb が無ければ作成して db/schema.sql, db/data.sql, stubs/webapp.sql を読み込む。
# 最初のプログラムユーザ admin/admin のアカウントと MUSER 行を作る。
# --reset: estdb を作り直す。
set -e
PORT=${EST_PORT:-3306}
DIR=/tmp/estdb-$PORT
SOCK=$DIR/mysqld.sock
ROOT=$(cd "$(dirname "$0")/.." && pwd)
ME=$(id -un)

answers() { (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; }
sql() {
	if [ -S "$SOCK" ]; then
		mariadb --no-defaults --default-character-set=utf8mb4 --socket="$SOCK" -u"$ME" "$@"
	else
		mariadb --default-character-set=utf8mb4 -uroot "$@"
	fi
}

if ! answers; then
	if [ ! -d "$DIR/mysql" ]; then
		rm -rf "$DIR"
		mkdir -p "$DIR"
		mariadb-install-db --no-defaults --user="$ME" --datadir="$DIR" --skip-test-db >"$DIR.install.log" 2>&1
	fi
	setsid mariadbd --no-defaults --user="$ME" --datadir="$DIR" --port="$PORT" --bind-address=127.0.0.1 \
		--socket="$SOCK" --pid-file="$DIR/mysqld.pid" --log-error="$DIR/error.log" \
		--character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
		--innodb-buffer-pool-size=32M --innodb-flush-log-at-trx-commit=0 </dev/null >/dev/null 2>&1 &
	for i in $(seq 1 60); do
		answers && [ -S "$SOCK" ] && break
		sleep 0.5
	done
	answers || { echo "MariaDB did not start on port $PORT (see $DIR/error.log)" >&2; exit 1; }
fi

if [ "$1" = "--reset" ] || [ -z "$(sql -N -e "SHOW DATABASES LIKE 'estdb'")" ]; then
	sql -e "DROP DATABASE IF EXISTS estdb; CREATE DATABASE estdb CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci"
	if ! cat "$ROOT/db/schema.sql" "$ROOT/db/data.sql" "$ROOT/stubs/webapp.sql" | sql estdb; then
		sql -e "DROP DATABASE IF EXISTS estdb"
		exit 1
	fi
	sql estdb <<-'EOF'
		CREATE OR REPLACE USER 'admin'@'127.0.0.1' IDENTIFIED BY 'admin';
		CREATE OR REPLACE USER 'admin'@'localhost' IDENTIFIED BY 'admin';
		GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE ON estdb.* TO 'admin'@'127.0.0.1', 'admin'@'localhost';
		INSERT INTO MUSER (CUSERID, NSORT, CUSERNAME, CUSERCODE, NUSERLVL, CGRPID, NJOBTYPE, NHOURCOST, NFIXCOST)
			VALUES ('admin', 1, '管理者', 'E001', 2, 'G01', 1, 6000, 0);
	EOF
fi
