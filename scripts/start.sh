#!/usr/bin/env bash
# Builds the site and starts it on 127.0.0.1: MariaDB (port 3307, data in run/), the site under
# fastcgi-mono-server4 (port 9000) behind nginx (port 8080), a mail server (port 2525). Prints the address when it answers.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/run
PORT=${PORT:-8080}
bash "$ROOT/scripts/stop.sh" >/dev/null 2>&1 || true
mkdir -p "$RUN/nginx" "$ROOT/web/UpLoad/Movimiento" "$ROOT/web/UpLoad/Resultado"

dotnet build "$ROOT/web/ELMERIA.Web.csproj" -nologo -v q

# Business database: made from db/*.sql on the first start.
fresh=0
if [ ! -d "$RUN/mysql/mysql" ]; then
  mariadb-install-db --no-defaults --datadir="$RUN/mysql" --user=root --auth-root-authentication-method=normal >"$RUN/mariadb-install.log" 2>&1
  fresh=1
fi
mariadbd --no-defaults --datadir="$RUN/mysql" --port=3307 --bind-address=127.0.0.1 --socket="$RUN/mysql.sock" \
  --user=root --pid-file="$RUN/mariadb.pid" --log-error="$RUN/mariadb.err" --character-set-server=utf8mb4 >"$RUN/mariadb.out" 2>&1 &
for i in $(seq 60); do mariadb-admin --socket="$RUN/mysql.sock" ping >/dev/null 2>&1 && break; sleep 1; done
if [ $fresh = 1 ]; then
  mariadb --socket="$RUN/mysql.sock" -e "CREATE DATABASE gp CHARACTER SET utf8mb4; CREATE USER 'gp'@'localhost' IDENTIFIED BY 'gp'; GRANT ALL ON gp.* TO 'gp'@'localhost';"
  cat "$ROOT"/db/*.sql | mariadb --socket="$RUN/mysql.sock" --default-character-set=utf8mb4 gp
fi

# Mail: an SMTP server on 127.0.0.1:2525 keeps each mail in the Maildir run/correo.
nohup aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$RUN/correo" >"$RUN/correo.log" 2>&1 &
echo $! >"$RUN/correo.pid"

# Users and roles.
[ -f "$ROOT/web/App_Data/aspnetdb.sqlite" ] || sqlite3 "$ROOT/web/App_Data/aspnetdb.sqlite" <"$ROOT/web/App_Data/aspnetdb.sql"

MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$ROOT/web" /socket=tcp:127.0.0.1:9000 \
  >"$RUN/fastcgi.log" 2>&1 &
echo $! >"$RUN/fastcgi.pid"

cat >"$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $RUN/nginx/body;
  fastcgi_temp_path $RUN/nginx/fastcgi;
  proxy_temp_path $RUN/nginx/proxy;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/web;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf"

for i in $(seq 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/Login.aspx" || true)
  [ "$code" = 200 ] && break
  sleep 1
done
[ "$code" = 200 ] || { echo "The site did not answer; see $RUN/fastcgi.log" >&2; exit 1; }
echo "Site: http://127.0.0.1:$PORT/Login.aspx"
