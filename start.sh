#!/usr/bin/env bash
# Starts LxSync with the stand-ins of stubs/ (started when they are not running), under Xvfb
# where there is no display; stops the stand-ins it started when the program ends.
# The diagnosticMode setting of the built program is set for the run: true with --diagnostic.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Dalrotro.slnx -v q
pids=$(stubs/start-stubs.sh)
trap 'if [ -n "$pids" ]; then kill $pids 2>/dev/null || true; fi' EXIT
cd Dalrotro.Sync/bin/Debug/net48
diagnostic=false
if [ "${1:-}" = "--diagnostic" ]; then
    diagnostic=true
fi
sed -i "s/\"diagnosticMode\" value=\"[a-z]*\"/\"diagnosticMode\" value=\"$diagnostic\"/" Dalrotro.Sync.exe.config
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono Dalrotro.Sync.exe
else
    xvfb-run -a -s "-screen 0 1280x800x24" mono Dalrotro.Sync.exe
fi
