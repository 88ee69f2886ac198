#!/usr/bin/env bash
# Starts the program the way a user runs it: builds it (incrementally), starts Xvfb when there is no display,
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
dotnet build "$here/src/QuataTix.csproj" -nologo -v q
if [ -z "$DISPLAY" ]; then
  Xvfb :77 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:77
  sleep 1
fi
cd "$out"
# --- device stand-in (stubs/EfpDevice) ---
if [ -n "$device" ]; then
  # The EFP-LC2 stand-in on a pseudo-terminal named $device in this folder (socat); it keeps its state in
  # EfpDevice_$device here and stops when the program ends. The program needs the pty fix preloaded
  # for its serial port, and the explorer.exe stand-in on PATH for the log display.
  dev="$here/stubs/EfpDevice"
  [ -f "$here/stubs/ptyfix/libptyfix.so" ] || gcc -shared -fPIC -O2 -o "$here/stubs/ptyfix/libptyfix.so" "$here/stubs/ptyfix/ptyfix.c" -ldl
  [ -f "$dev/bin/Debug/net48/EfpDevice.exe" ] || dotnet build "$dev/EfpDevice.csproj" -nologo -v q
  mono "$dev/bin/Debug/net48/EfpDevice.exe" "$device" --parent $$ </dev/null &
  for _ in $(seq 100); do [ -e "$device" ] && break; sleep 0.1; done
  [ -e "$device" ] || echo "run.sh: the device stand-in did not start on $device" >&2
  export LD_PRELOAD="$here/stubs/ptyfix/libptyfix.so${LD_PRELOAD:+:$LD_PRELOAD}"
  export PATH="$here/stubs/explorer:$PATH"
fi
# --- site stand-in (stubs/site) ---
# The program takes the web site's address from the HP_Address setting in LC2DownloadManager.exe.config.
# For this run it is set to the site stand-in: python3's http.server serving stubs/site on a free port
# of 127.0.0.1; without --site to the closed port 9 of 127.0.0.1 (site down), so no run leaves this
# machine. When the program ends (exec below makes this shell the program) the server is stopped and
# the setting put back.
config=LC2DownloadManager.exe.config
grep -q 'key="HP_Address"' "$config" || { echo "run.sh: $config has no HP_Address setting: rebuild" >&2; exit 1; }
server=""
address=http://127.0.0.1:9/
if [ -n "$site" ]; then
  port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
  python3 -m http.server "$port" --bind 127.0.0.1 --directory "$here/stubs/site" >/dev/null 2>&1 &
  server=$!
  address=http://127.0.0.1:$port/
  for _ in $(seq 50); do python3 -c "import socket; socket.create_connection(('127.0.0.1', $port))" 2>/dev/null && break; sleep 0.1; done
  echo "run.sh: site stand-in at $address (stubs/site)" >&2
fi
old=$(sed -n 's|.*key="HP_Address" value="\([^"]*\)".*|\1|p' "$config")
sed -i "s|key=\"HP_Address\" value=\"[^\"]*\"|key=\"HP_Address\" value=\"$address\"|" "$config"
( while kill -0 $$ 2>/dev/null; do sleep 1; done; [ -z "$server" ] || kill $server || true
  sed -i "s|key=\"HP_Address\" value=\"[^\"]*\"|key=\"HP_Address\" value=\"$old\"|" "$config" ) >/dev/null 2>&1 &
export MONO_IOMAP=all
export FONTCONFIG_FILE="$here/src/fonts.conf"
exec mono LC2DownloadManager.exe
