#!/usr/bin/env bash
# Builds the program and its tests and runs them under Mono, with Xvfb when there is no display.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :78 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:78
  sleep 1
fi
export MONO_IOMAP=all
# The device stand-in and the preload library that lets Mono's SerialPort open its pseudo-terminal.
gcc -shared -fPIC -O2 -o "$here/stubs/ptyfix/libptyfix.so" "$here/stubs/ptyfix/ptyfix.c" -ldl
dotnet build "$here/stubs/EfpDevice/EfpDevice.csproj" -nologo -v q
export LD_PRELOAD="$here/stubs/ptyfix/libptyfix.so"
cd "$here/tests/QuataTix.Tests"
dotnet test -nologo "$@"
