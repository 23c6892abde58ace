#!/usr/bin/env bash
# Builds and runs the tests: Azurite (the Azure Blob storage emulator that holds customer photos),
# then `dotnet test tests/ValsaNex.Tests.csproj`.
set -euo pipefail
cd "$(dirname "$0")"

# Azurite from npm (package.json; node_modules/ is ignored). Reused if something already answers on
# 127.0.0.1:10000 (a running start.sh); else started here and stopped when this script exits
# (without --disableTelemetry it does not exit on SIGTERM).
npm install --no-audit --no-fund --loglevel=error
answers() { (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null; }
if ! answers; then
    log="${TMPDIR:-/tmp}/valsanex-azurite-test.log"
    node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --inMemoryPersistence --skipApiVersionCheck --disableTelemetry \
        </dev/null >"$log" 2>&1 &
    azurite=$!
    trap 'kill "$azurite" 2>/dev/null || true' EXIT
    for _ in $(seq 60); do
        answers && break
        kill -0 "$azurite" 2>/dev/null || { cat "$log"; exit 1; }
        sleep 0.5
    done
    answers || { echo "Azurite did not answer on 127.0.0.1:10000"; cat "$log"; exit 1; }
fi

dotnet test tests/ValsaNex.Tests.csproj
