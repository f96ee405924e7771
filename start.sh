#!/bin/bash
# Starts the site on http://127.0.0.1:8080/Login.aspx: MariaDB (database jaldador, created with its first rows
# if missing), mono-fastcgi-server4 serving web/ and nginx in front of it.
set -e
cd "$(dirname "$0")"
bash db/setup.sh
if ! mariadb -e "use jaldador" 2>/dev/null; then
	mariadb -e "CREATE DATABASE jaldador"
	cat db/schema.sql db/seed.sql | mariadb jaldador
fi
dotnet build src/JALDADOR.Manager.csproj -nologo -v q -o web/bin
pkill -f fastcgi-mono-server4 || true
nohup fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:9000 > /tmp/jaldador-fastcgi.log 2>&1 &
nginx -s stop -c "$PWD/web/nginx.conf" 2>/dev/null || true
nginx -c "$PWD/web/nginx.conf"
echo "Open http://127.0.0.1:8080/Login.aspx"
