#!/bin/bash
# Builds the site and serves it on http://127.0.0.1:PORT/ (default 8080) until stopped:
# fastcgi-mono-server4 on PORT+1 behind nginx.
set -e
cd "$(dirname "$0")"
port=${1:-8080}
site=$PWD/002_SmartPageTester/src
dotnet build -nologo -v q "$site/SmartPageTester.csproj"
[ -f "$site/App_Data/aspnetdb.sqlite" ] || sqlite3 "$site/App_Data/aspnetdb.sqlite" < "$site/App_Data/schema.sql"
run=$(mktemp -d)
sed "s|@PORT@|$port|; s|@SITE@|$site|; s|@FCGI@|$((port + 1))|" nginx.conf > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
TMPDIR="$run" fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -p "$run" -c nginx.conf -g "daemon off;" &
wait -n
