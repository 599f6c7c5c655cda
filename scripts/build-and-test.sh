#!/usr/bin/env bash
# Installs what is missing, builds the solution and runs the tests under Mono and Xvfb.
# Prints "N passed, N failed" last.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build Privenex.sln -nologo -v q -clp:ErrorsOnly
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=tests/Privenex.Tests/bin/Debug
rm -f "$out/results.xml"
# The tests' settings name a free port, on which their fixture starts the database stand-in.
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
sed "s/{PORT}/$port/g" tests/Privenex.Tests/App.config > "$out/Privenex.Tests.dll.config"
set +e
PRIVENEX_DB_PORT=$port MONO_IOMAP=all xvfb-run -a mono "$runner" "$out/Privenex.Tests.dll" -noshadow -parallel none -xml "$out/results.xml"
code=$?
set -e
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    print('%s passed, %s failed' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors', 0))))
except Exception as e:
    print('0 passed, 1 failed')
PY
exit $code
