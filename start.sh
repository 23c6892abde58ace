#!/usr/bin/env bash
# Starts the program on this machine: Azurite (the Azure Blob storage emulator, customer photos) and
# the server stand-in in the background, then the Android host stand-in in the foreground. Stopping
# the host (Ctrl+C) stops the background ones. Arguments go to the host:
#   ./start.sh [--user NAME] [--data DIR]
set -euo pipefail
cd "$(dirname "$0")"

pids=()
stop() { for pid in "${pids[@]}"; do kill -- "-$pid" 2>/dev/null || true; done; }
trap stop EXIT
trap 'exit 130' INT TERM

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# Starts a command in its own process group (so `dotnet run` goes with its child) and waits until
# its port answers.
serve() {
    local name=$1 port=$2 log="${TMPDIR:-/tmp}/valsanex-$1.log"
    shift 2
    if answers "$port"; then
        echo "$name: already answering on 127.0.0.1:$port"
        return
    fi
    setsid "$@" </dev/null >"$log" 2>&1 &
    pids+=($!)
    for _ in $(seq 600); do
        answers "$port" && { echo "$name: 127.0.0.1:$port (log $log)"; return; }
        kill -0 "$!" 2>/dev/null || break
        sleep 0.5
    done
    echo "$name did not answer on 127.0.0.1:$port"; cat "$log"; exit 1
}

npm install --no-audit --no-fund --loglevel=error
serve azurite 10000 node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --inMemoryPersistence --skipApiVersionCheck --disableTelemetry
serve server 5080 dotnet run --project stubs/ValsaNexServer -- --urls http://127.0.0.1:5080

# The host, pointed at the two servers above; --user NAME signs in as NAME on the providers' pages.
dotnet run --project stubs/AndroidHost -- --server http://127.0.0.1:5080 "$@"
