#!/usr/bin/env bash
# Runs the built tests under Mono and Xvfb; arguments go to the xunit console runner (e.g.
# -class Privenex.Tests.AgentesRolesTests). Prints "N passed, N failed" last.
set -euo pipefail
cd "$(dirname "$0")/.."
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=tests/Privenex.Tests/bin/Debug
results=$(mktemp --suffix=.xml)
# The tests' settings name a free port, on which their fixture starts the database stand-in.
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
sed "s/{PORT}/$port/g" tests/Privenex.Tests/App.config > "$out/Privenex.Tests.dll.config"
set +e
PRIVENEX_DB_PORT=$port MONO_IOMAP=all timeout 2400 xvfb-run -a mono "$runner" "$out/Privenex.Tests.dll" -noshadow -parallel none -xml "$results" "$@"
code=$?
set -e
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    print('%s passed, %s failed' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors', 0))))
except Exception:
    print('0 passed, 1 failed')
PY
rm -f "$results"
exit $code
