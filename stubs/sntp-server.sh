#!/usr/bin/env bash
# Starts chrony as the SNTP server on 127.0.0.1:123, unless something serves that port already.
cd "$(dirname "$0")"
mkdir -p /tmp/clocksetter-chrony
if python3 -c 'import socket; socket.socket(socket.AF_INET, socket.SOCK_DGRAM).bind(("127.0.0.1", 123))' 2>/dev/null; then
    chronyd -x -f "$PWD/chrony.conf"
fi
