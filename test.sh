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
# A native crash ends the run at once instead of waiting in Mono's crash reporter (seen to hang there).
export MONO_DEBUG=no-gdb-backtrace
export LD_PRELOAD="$here/stubs/ptyfix/libptyfix.so"
cd "$here/tests/QuataTix.Tests"
dotnet build -nologo -v q
# Mono's file dialogs read ~/.recently-used and keep their settings under ~/.config: a damaged
# ~/.recently-used makes every file dialog throw. The tests run with a home of their own (dotnet
# keeps its folders in the real one).
export DOTNET_CLI_HOME="$HOME" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
export HOME="$here/tests/QuataTix.Tests/bin/home"
rm -rf "$HOME" && mkdir -p "$HOME"
dotnet test -nologo --no-build "$@"
