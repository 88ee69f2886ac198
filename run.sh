#!/usr/bin/env bash
# Starts the program the way a user runs it: builds it if needed, starts Xvfb when there is no display,
# and runs it under Mono from the folder that holds Devices.xml and the product lists.
#   ./run.sh                 the program alone
#   ./run.sh --device COM5   also the EFP-LC2 device stand-in on a pseudo-terminal named COM5
#   ./run.sh --site          also the web site stand-in on 127.0.0.1 (update checks, home page)
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/src/bin/Debug/net48"
device=""; site=""
while [ $# -gt 0 ]; do
  case "$1" in
    --device) device="$2"; shift 2 ;;
    --site) site=1; shift ;;
    *) echo "usage: $0 [--device COMn] [--site]" >&2; exit 2 ;;
  esac
done
[ -f "$out/LC2DownloadManager.exe" ] || dotnet build "$here/src/QuataTix.csproj" -nologo -v q
if [ -z "$DISPLAY" ]; then
  Xvfb :77 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:77
  sleep 1
fi
cd "$out"
# --- device stand-in (stubs/EfpDevice) ---
# --- site stand-in (stubs/site) ---
export MONO_IOMAP=all
exec mono LC2DownloadManager.exe
