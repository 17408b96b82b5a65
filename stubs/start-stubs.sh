#!/usr/bin/env bash
# Starts the stand-ins on loopback when they are not running already: Azurite, the blob storage
# emulator (port 10000), and LxServiceStandIn, the firm's web service and hub (port 5080).
# Prints the process ids of what it started, so that the caller can stop them.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
logs=${TMPDIR:-/tmp}

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_for() {
    for _ in $(seq 1 120); do listening "$1" && return 0; sleep 0.5; done
    echo "nothing answers on port $1; see $logs/lxsync-*.log" >&2
    return 1
}

started=()
if ! listening 10000; then
    (cd "$here/azurite" && exec node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 \
        --location "$logs/lxsync-azurite" --silent) > "$logs/lxsync-azurite.log" 2>&1 &
    started+=($!)
    wait_for 10000
fi
if ! listening 5080; then
    bin="$here/LxServiceStandIn/bin/Debug/net48"
    [ -f "$bin/LxServiceStandIn.exe" ] || dotnet build "$here/LxServiceStandIn/LxServiceStandIn.csproj" -v q >&2
    (cd "$bin" && exec mono LxServiceStandIn.exe) > "$logs/lxsync-standin.log" 2>&1 &
    started+=($!)
    wait_for 5080
fi
echo "${started[@]}"
