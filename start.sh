#!/usr/bin/env bash
# Starts LxSync with the stand-ins of stubs/ (started when they are not running), under Xvfb
# where there is no display; stops the stand-ins it started when the program ends.
# --diagnostic turns the diagnosticMode setting on for this run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Dalrotro.slnx -v q
pids=$(stubs/start-stubs.sh)
trap 'if [ -n "$pids" ]; then kill $pids 2>/dev/null || true; fi' EXIT
cd 004_DalrotroSync/bin/Debug/net48
if [ "${1:-}" = "--diagnostic" ]; then
    sed -i 's/"diagnosticMode" value="false"/"diagnosticMode" value="true"/' Dalrotro.Sync.exe.config
fi
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono Dalrotro.Sync.exe
else
    xvfb-run -a -s "-screen 0 1280x800x24" mono Dalrotro.Sync.exe
fi
