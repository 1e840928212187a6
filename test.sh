#!/bin/bash
# Starts the site with start.sh on a port of its own, runs the tests against it, then stops it.
cd "$(dirname "$0")"
export SITE_PORT=${SITE_PORT:-8090}
setsid ./start.sh "$SITE_PORT" > site.log 2>&1 &
for i in $(seq 120); do
    curl -s -o /dev/null "http://127.0.0.1:$SITE_PORT/" && break
    sleep 1
done
dotnet test tests/Tests.csproj
status=$?
kill -- -$!
exit $status
