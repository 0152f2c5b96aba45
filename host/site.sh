#!/usr/bin/env bash
# VELNONOR (portalvecino): build, database, host and tests.
#   bash host/site.sh start   builds, prepares the database (kept if it exists), starts the site and prints its address
#   bash host/site.sh stop    stops the site
#   bash host/site.sh test    builds, loads a fresh database, starts the site, runs the tests and stops what it started
# Settings (environment): VELNONOR_PORT (nginx, default 8080), VELNONOR_FCGI_PORT (default 9000).
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
SITE=$ROOT/002_VELNONORPresentacion/src
RUN=${VELNONOR_RUN:-/tmp/velnonor}
PORT=${VELNONOR_PORT:-8080}
FCGI_PORT=${VELNONOR_FCGI_PORT:-9000}
SQL=$ROOT/003_VELNONORData/sql
DB=$(grep -o "Database=[A-Za-z0-9_]*" "$SITE/Web.config" | cut -d= -f2)

build() {
    dotnet build "$ROOT/VELNONOR.slnx" -nologo -v q
}

database() {
    pg_ctlcluster 15 main start 2>/dev/null || true
    local psql="runuser -u postgres -- psql -q -v ON_ERROR_STOP=1"
    if [ "${1:-}" = fresh ]; then
        $psql -c "DROP DATABASE IF EXISTS $DB" >/dev/null
    fi
    $psql -tc "SELECT 1 FROM pg_roles WHERE rolname='velnonor'" | grep -q 1 || $psql -c "CREATE ROLE velnonor LOGIN PASSWORD 'velnonor'"
    if ! $psql -tc "SELECT 1 FROM pg_database WHERE datname='$DB'" | grep -q 1; then
        $psql -c "CREATE DATABASE $DB OWNER velnonor"
        PGPASSWORD=velnonor psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U velnonor -d "$DB" -f "$SQL/schema.sql" -f "$SQL/seed.sql" >/dev/null
    fi
}

start() {
    stop
    mkdir -p "$RUN"/body "$RUN"/fastcgi "$RUN"/proxy
    chmod -R 777 "$RUN"
    sed -e "s|@RUN@|$RUN|g; s|@PORT@|$PORT|g; s|@SITE@|$SITE|g; s|@FCGI_PORT@|$FCGI_PORT|g" "$ROOT/host/nginx.conf" > "$RUN/nginx.conf"
    nohup fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:"$FCGI_PORT" > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    nginx -c "$RUN/nginx.conf"
    for i in $(seq 1 120); do
        curl -sf -o /dev/null "http://127.0.0.1:$PORT/Login" && return 0
        sleep 1
    done
    echo "the site did not answer; see $RUN/fastcgi.log" >&2
    return 1
}

stop() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
}

case "${1:-}" in
    start)
        build; database; start
        echo "portalvecino: http://127.0.0.1:$PORT/  (administrador: admin@portalvecino.example / Vecino.2026)";;
    stop) stop;;
    test)
        build; database fresh
        trap stop EXIT
        start
        VELNONOR_URL="http://127.0.0.1:$PORT" dotnet test "$ROOT/tests/VELNONOR.Tests/VELNONOR.Tests.csproj" -nologo;;
    *) echo "usage: $0 start|stop|test" >&2; exit 2;;
esac
