#!/bin/bash
# Serves the site folder (default LanriZo/src) on 127.0.0.1:$LANRIZO_PORT (default 8080):
# fastcgi-mono-server4 behind nginx. Makes App_Data/lanrizo.db from schema.sql when it is missing.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
site="$(cd "${1:-$here/LanriZo/src}" && pwd)"
port="${LANRIZO_PORT:-8080}"
fcgiport=$((port + 1))
run="$(mktemp -d /tmp/lanrizo-run.XXXXXX)"
[ -f "$site/App_Data/lanrizo.db" ] || sqlite3 "$site/App_Data/lanrizo.db" < "$site/App_Data/schema.sql"
sed -e "s|@RUN@|$run|g" -e "s|@PORT@|$port|g" -e "s|@FCGIPORT@|$fcgiport|g" -e "s|@SITE@|$site|g" \
    "$here/nginx.conf" > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgiport /printlog=false &
mono_pid=$!
nginx -c "$run/nginx.conf" &
nginx_pid=$!
trap 'kill $mono_pid $nginx_pid 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' TERM INT
echo "LanriZo: http://127.0.0.1:$port/index.aspx"
wait
