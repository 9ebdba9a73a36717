#!/usr/bin/env bash
# The start command: the same setup as the tests, then the program under Mono (needs an X display,
# e.g. xvfb-run -a bash scripts/start.sh). The program's working folder (SysCfg.config, Cache/,
# Log/, Print/) is run/.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
mkdir -p run
cd run
exec mono ../src/bin/Debug/net48/Quanerel.MSG.Assistant.exe
