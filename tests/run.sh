#!/usr/bin/env bash
# Builds the program and its tests, starts Xvfb and the API stand-in, runs the tests, stops both.
set -u
cd "$(dirname "$0")/.."
dotnet build tests || exit 1
gcc -shared -fPIC -o tests/bin/Debug/net48/libuser32.so stubs/user32/user32.c || exit 1
python3 stubs/api/server.py 8321 &
api=$!
trap 'kill $api' EXIT
sleep 1
xvfb-run -a -s '-screen 0 1280x1024x24' env MONO_IOMAP=all http_proxy=http://127.0.0.1:8321 dotnet test tests --no-build
