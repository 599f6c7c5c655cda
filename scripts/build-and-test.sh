#!/usr/bin/env bash
# Installs what is missing, builds the solution and runs the tests under Mono and Xvfb.
# Prints "N passed, N failed" last.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build Privenex.sln -nologo -v q -clp:ErrorsOnly
bash scripts/test.sh
