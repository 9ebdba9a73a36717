#!/usr/bin/env bash
# The test command: installs what is missing, starts PostgreSQL, builds, runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
xvfb-run -a dotnet test tests/Quanerel.MSG.Assistant.Tests/Quanerel.MSG.Assistant.Tests.csproj --no-build -nologo
