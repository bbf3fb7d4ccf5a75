#!/bin/bash
# Builds the site and the tests, starts the site on another port (TEST_PORT, default 8090) with a
# fresh data folder, runs the xunit tests under Mono against it, stops the site; exits non-zero
# when a test fails.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
TEST_PORT="${TEST_PORT:-8090}"
DATA="$(mktemp -d /tmp/evbera-test-data.XXXXXX)"
export MONO_IOMAP=all

dotnet build "$ROOT/EVBERA.Web.csproj" -nologo -v q
dotnet build "$ROOT/tests/EVBERA.Web.Tests.csproj" -nologo -v q

PORT="$TEST_PORT" EVBERA_DATA_FOLDER="$DATA" "$ROOT/start.sh" > "$DATA/site.log" 2>&1 &
SITE_PID=$!
stop() { kill "$SITE_PID" 2>/dev/null || true; wait "$SITE_PID" 2>/dev/null || true; }
trap stop EXIT

export EVBERA_TEST_URL="http://127.0.0.1:$TEST_PORT"
export EVBERA_TEST_DATA="$DATA"
for i in $(seq 1 60); do
    if curl -s -o /dev/null "$EVBERA_TEST_URL/Auth.aspx"; then break; fi
    sleep 1
done
curl -s -o /dev/null "$EVBERA_TEST_URL/Auth.aspx"

RUNNER="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
status=0
mono "$RUNNER" "$ROOT/tests/bin/EVBERA.Web.Tests.dll" -parallel none -noshadow -xml "$DATA/results.xml" "$@" || status=$?
if [ -f "$DATA/results.xml" ]; then
    passed="$(grep -o 'passed="[0-9]*"' "$DATA/results.xml" | head -1 | tr -dc 0-9)"
    failed="$(grep -o 'failed="[0-9]*"' "$DATA/results.xml" | head -1 | tr -dc 0-9)"
    echo "tests: ${passed:-0} passed, ${failed:-0} failed"
fi
exit $status
