#!/usr/bin/env bash
# Starts DigiPrint3: builds it if needed, starts the stand-in of the online EOP database
# service (stubs/EopDbWs) on this machine, then runs the program under Mono; without a display,
# under Xvfb.
set -e
cd "$(dirname "$0")"
exe=003_DigiPrint3/bin/Debug/net48/DigiPrint3.exe
[ -f "$exe" ] && [ -f stubs/EopDbWs/bin/EopDbWs.exe ] || dotnet build DigiPrint3.sln -nologo -v q
mono stubs/EopDbWs/bin/EopDbWs.exe http://127.0.0.1:18089/ > "${TMPDIR:-/tmp}/EopDbWs.log" 2>&1 &
host=$!
trap 'kill $host 2>/dev/null' EXIT
[ -n "${DISPLAY:-}" ] && xvfb="" || xvfb="xvfb-run -a"
MONO_IOMAP=all $xvfb mono "$exe"
