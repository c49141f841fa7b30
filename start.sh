#!/usr/bin/env bash
# Starts the stand-in sync server on 127.0.0.1:3300, then the client on a 240x320 screen
# (an Xvfb one where no display is set). Build first: see README.md.
set -e
top=$(cd "$(dirname "$0")" && pwd)
bin=$top/src/bin/Debug/net48
srv=$top/stubs/server/bin/Debug/net48
# The client's own default server address is not this machine: a first start points it here.
[ -f "$bin/MilkLivePDAClient.conf" ] || echo '<Configuration><pdaServerIP>127.0.0.1</pdaServerIP></Configuration>' > "$bin/MilkLivePDAClient.conf"
mono "$srv/SyncServer.exe" 3300 "$srv/sample.xml" "$top/stubs/server/uploads" &
trap 'kill $!' EXIT
cd /
export LANG=cs_CZ.UTF-8 MONO_IOMAP=all ALSA_CONFIG_PATH=$top/stubs/asound.conf
if [ -n "$DISPLAY" ]; then
  mono "$bin/MilkLivePDAClient.exe"
else
  xvfb-run -a -s "-screen 0 240x320x24" mono "$bin/MilkLivePDAClient.exe"
fi
