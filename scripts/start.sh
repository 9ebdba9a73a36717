#!/usr/bin/env bash
# The start command: the same setup as the tests, then the WeChat mall platform stand-in
# (stubs/Platform, in the background on 127.0.0.1:8090 = ServerArea, log run/platform.log; stopped
# when the program ends) and the program under Mono (needs an X display, e.g.
# xvfb-run -a bash scripts/start.sh). The program's working folder (SysCfg.config, Cache/, Log/,
# Print/) is run/.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
mkdir -p run
cd run
mono ../stubs/Platform/bin/Debug/net48/Platform.exe 8090 </dev/null >platform.log 2>&1 &
platform=$!
trap 'kill $platform 2>/dev/null || true' EXIT
for i in $(seq 1 50); do
    grep -q listening platform.log 2>/dev/null && break
    kill -0 $platform 2>/dev/null || { cat platform.log; exit 1; }
    sleep 0.2
done
mono ../src/bin/Debug/net48/Quanerel.MSG.Assistant.exe
