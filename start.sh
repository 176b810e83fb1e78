#!/bin/sh
# Starts MariaDB (creating the database from db/schema.sql when it is empty), fastcgi-mono-server4 and
# nginx, and serves the start page on http://127.0.0.1:8080/ until stopped. RUN_DIR (default .run)
# holds the database files and the logs.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
RUN=${RUN_DIR:-$ROOT/.run}
SOCKET=$RUN/mysqld.sock
mkdir -p "$RUN/nginx"
trap 'kill $PIDS 2>/dev/null; exit 0' INT TERM EXIT

[ -d "$RUN/db/mysql" ] || mariadb-install-db --datadir="$RUN/db" --user="$(whoami)" --auth-root-authentication-method=socket >"$RUN/mariadb-install.log" 2>&1
mariadbd --no-defaults --datadir="$RUN/db" --socket="$SOCKET" --port=3307 --bind-address=127.0.0.1 --skip-name-resolve \
	--user="$(whoami)" --pid-file="$RUN/mariadb.pid" --log-error="$RUN/mariadb.log" &
PIDS=$!
until mariadb-admin --no-defaults --socket="$SOCKET" -u root ping >/dev/null 2>&1; do sleep 1; done
if [ "$(mariadb --no-defaults --socket="$SOCKET" -u root -N -e "SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = 'bririvik_bravotra'")" = 0 ]; then
	mariadb --no-defaults --socket="$SOCKET" -u root -e "CREATE DATABASE IF NOT EXISTS bririvik_bravotra CHARACTER SET utf8mb4;
		CREATE USER IF NOT EXISTS 'secretaria'@'127.0.0.1' IDENTIFIED BY 'secretaria';
		GRANT ALL ON bririvik_bravotra.* TO 'secretaria'@'127.0.0.1';"
	mariadb --no-defaults --socket="$SOCKET" -u root bririvik_bravotra < db/schema.sql
fi

fastcgi-mono-server4 /applications=/:"$ROOT/web" /socket=tcp:127.0.0.1:9000 >"$RUN/fastcgi.log" 2>&1 &
PIDS="$PIDS $!"
cat >"$RUN/nginx/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx/nginx.pid;
error_log $RUN/nginx/error.log;
events {}
http {
	include /etc/nginx/mime.types;
	access_log off;
	client_body_temp_path $RUN/nginx;
	fastcgi_temp_path $RUN/nginx;
	proxy_temp_path $RUN/nginx;
	uwsgi_temp_path $RUN/nginx;
	scgi_temp_path $RUN/nginx;
	server {
		listen 127.0.0.1:8080;
		root $ROOT/web;
		location = / { return 302 /Default.aspx; }
		location ~ \.(css|js|svg|png|jpe?g|gif)\$ { }
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass 127.0.0.1:9000;
		}
	}
}
CONF
nginx -c "$RUN/nginx/nginx.conf" &
PIDS="$PIDS $!"
echo "Secretaria: http://127.0.0.1:8080/"
wait
