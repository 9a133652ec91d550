#!/usr/bin/env bash
# Starts the site stand-in, then the bar from its build folder, with HOME and SystemDrive in
# ./run and the web reached through the stand-in. Under xvfb-run when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ixbetor.slnx
mkdir -p run/home run/sys
python3 stubs/sites_standin.py 8765 2> run/standin.log &
standin=$!
trap 'kill $standin 2>/dev/null || true' EXIT
sleep 2
cd ixbetor/bin/Debug/net48
export HOME="$OLDPWD/run/home" SystemDrive="$OLDPWD/run/sys" MONO_IOMAP=all http_proxy=http://127.0.0.1:8765
if [ -n "${DISPLAY:-}" ]; then mono ixbetor.exe; else xvfb-run -a mono ixbetor.exe; fi
