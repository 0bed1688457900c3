#!/usr/bin/env bash
# Sets gcmenterprise up on this machine (as root) and serves it on 127.0.0.1:$GCM_PORT.
#   bash run.sh start   serves the site until Ctrl-C
#   bash run.sh test    serves the site, runs the tests, stops what it started
set -e
cd "$(dirname "$0")"
PORT=${GCM_PORT:-8080}
RUN=/tmp/gcmenterprise
mkdir -p $RUN

apt-get update -q
DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel mono-fastcgi-server4 nginx-light mariadb-server >/dev/null

service mariadb start
mariadb < db/gcm.sql
dotnet build src/gcmenterprise.csproj -nologo -v q

stop() {
    nginx -c $RUN/nginx.conf -s stop 2>/dev/null || true
    [ -f $RUN/fastcgi.pid ] && kill $(cat $RUN/fastcgi.pid) 2>/dev/null || true
    service mariadb stop >/dev/null
}
trap stop EXIT
trap 'exit 130' INT TERM

fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9090 >$RUN/fastcgi.log 2>&1 &
echo $! >$RUN/fastcgi.pid
cat >$RUN/nginx.conf <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9090;
        }
    }
}
CONF
nginx -c $RUN/nginx.conf
export GCM_URL=http://127.0.0.1:$PORT/
# The first request compiles the site.
for i in $(seq 60); do curl -sf -o /dev/null ${GCM_URL}Login.axd && break; sleep 2; done

if [ "$1" = test ]; then
    dotnet test tests -nologo
else
    echo "gcmenterprise is served at $GCM_URL (Ctrl-C stops it):"
    echo "  ${GCM_URL}DataPages/Gr_fico_de_Ocorr_ncias.aspx"
    echo "  ${GCM_URL}Reports/Relat_rio_Talao.aspx?DATAINI=2026-01-01&DATAFIM=2026-12-31"
    echo "  ${GCM_URL}Reports/Relat_rio_grafico.aspx"
    echo "  ${GCM_URL}Reports/grafico_talao.aspx?DATAINI=2026-01-01&DATAFIM=2026-12-31 (sign in as admin / gcm2026)"
    wait
fi
