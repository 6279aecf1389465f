#!/usr/bin/env bash
# Starts the site: the SQL Server stand-in (stubs/TdsServer) on its database, fastcgi-mono-server4 on the web root,
# and nginx in front of them. Runs until stopped (Ctrl-C or TERM), then stops all three.
# Usage: host/start.sh [web root, default src] [port, default 8080] [database file, default <web root>/App_Data/mirorel.db]
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "${1:-$here/../src}" && pwd)
port=${2:-8080}
db=${3:-$root/App_Data/mirorel.db}
dbport=$(grep -o '127\.0\.0\.1,[0-9]*' "$root/web.config" | cut -d, -f2)
fcgi=$((port + 1))
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
dotnet "$here/../stubs/TdsServer/bin/Debug/net10.0/TdsServer.dll" "$dbport" "$db" "$root/App_Data/mirorel.sql" &
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi /printlog=false &
sed -e "s#@RUN@#$run#g" -e "s#@ROOT@#$root#g" -e "s#@PORT@#$port#g" -e "s#@FCGI@#$fcgi#g" "$here/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf" &
echo "site: http://127.0.0.1:$port/mirorel_sy.aspx (admin: http://127.0.0.1:$port/htdl.aspx)"
wait
