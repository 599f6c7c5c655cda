#!/usr/bin/env bash
# Installs what the build, the programs and the tests need and is missing: Mono, Xvfb, and
# Python's SMTP server for the mail jobs (the .NET SDK is on the machine).
set -euo pipefail
missing=""
command -v mono >/dev/null || missing="$missing mono-devel"
command -v xvfb-run >/dev/null || missing="$missing xvfb xauth"
python3 -c "import aiosmtpd" 2>/dev/null || /usr/bin/python3 -c "import aiosmtpd" 2>/dev/null || missing="$missing python3-aiosmtpd"
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq $missing >/dev/null
fi
