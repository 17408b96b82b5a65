#!/usr/bin/env bash
# Builds the solution and runs all its tests under Xvfb, with the stand-ins of stubs/ started when
# they are not running; stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Dalrotro.slnx -v q
pids=$(stubs/start-stubs.sh)
trap 'if [ -n "$pids" ]; then kill $pids 2>/dev/null || true; fi' EXIT
export MONO_IOMAP=all
log=$(mktemp)
status=0
xvfb-run -a -s "-screen 0 1280x800x24" dotnet test Dalrotro.slnx --no-build | tee "$log" || status=$?
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$log" | tail -n 1
rm -f "$log"
exit $status
