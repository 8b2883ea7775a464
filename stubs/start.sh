#!/usr/bin/env bash
# Starts the board stand-in on a pseudo-terminal pair that socat makes, then the program joined to
# it, and ends both when the program exits. The program's end is linked as $1 (/dev/ttyUSB0 when
# none is given), which the port list shows. Run as root after the build (README).
set -eu
cd "$(dirname "$0")/.."
port=${1:-/dev/ttyUSB0}
board=$(mktemp -u /tmp/calrodor-board.XXXXXX)
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$board" &
pids=$!
trap 'kill $pids 2>/dev/null' EXIT
while [ ! -e "$port" ] || [ ! -e "$board" ]; do sleep 0.1; done
mono stubs/bin/Debug/net48/Board.exe "$board" &
pids="$pids $!"
LD_PRELOAD="$PWD/stubs/modemlines.so" mono 001_CalroDor/bin/Debug/net48/CalroDor.exe
