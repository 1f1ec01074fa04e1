#!/usr/bin/env bash
# Builds ClockSetter, starts chrony as the SNTP server on 127.0.0.1 unless one serves there, starts
# the controller stand-in at /tmp/ttyCLOCK (its light level is the first argument, 512 if none)
# and opens the window under Mono with the pty preload library.
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo
bash stubs/sntp-server.sh
python3 stubs/device.py /tmp/ttyCLOCK "${1:-512}" &
trap 'kill $!' EXIT
LD_PRELOAD=$PWD/bin/Debug/net48/ptyserial.so mono bin/Debug/net48/ClockSetter.exe
