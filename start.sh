#!/bin/bash
# Builds the site when needed and serves it at http://127.0.0.1:PORT/ (default 8080) through
# nginx and the Mono FastCGI host; stays in the foreground until stopped (Ctrl+C).
# Settings (environment): PORT, EVBERA_DATA_FOLDER (data folder; default web.config's DataFolder).
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
PORT="${PORT:-8080}"
FCGI_PORT="$((PORT + 1000))"
DOCS_PORT="$((PORT + 1500))"
export EVBERA_DOCSERVICE_URL="http://127.0.0.1:$DOCS_PORT/"
RUN="/tmp/evbera-$PORT"
export MONO_IOMAP=all

newest_source="$(find "$ROOT/src" "$ROOT/stubs" "$ROOT"/0*_* "$ROOT/EVBERA.Web.csproj" -newer "$ROOT/web/bin/EVBERA.Web.dll" -print -quit 2>/dev/null || true)"
if [ ! -f "$ROOT/web/bin/EVBERA.Web.dll" ] || [ -n "$newest_source" ]; then
    dotnet build "$ROOT/EVBERA.Web.csproj" -nologo -v q
fi

rm -rf "$RUN"
mkdir -p "$RUN"
sed -e "s#@RUN@#$RUN#g" -e "s#@PORT@#$PORT#g" -e "s#@FCGI_PORT@#$FCGI_PORT#g" -e "s#@WEB@#$ROOT/web#g" \
    "$ROOT/host/nginx.conf" > "$RUN/nginx.conf"

fastcgi-mono-server4 /applications=/:"$ROOT/web/" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/fastcgi.log" 2>&1 &
FCGI_PID=$!
nginx -c "$RUN/nginx.conf" &
NGINX_PID=$!
python3 "$ROOT/stubs/docservice/server.py" "$DOCS_PORT" > "$RUN/docservice.log" 2>&1 &
DOCS_PID=$!

stop() {
    kill "$NGINX_PID" "$FCGI_PID" "$DOCS_PID" 2>/dev/null || true
    wait "$NGINX_PID" "$FCGI_PID" "$DOCS_PID" 2>/dev/null || true
}
trap stop EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$PORT/ (FastCGI on $FCGI_PORT, logs in $RUN)"
wait -n "$FCGI_PID" "$NGINX_PID"
