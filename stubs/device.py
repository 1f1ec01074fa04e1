#!/usr/bin/env python3
"""Stand-in for the ClockSetter controller, a device: it owns a pseudo-terminal, links its far
end at PATH, and answers the serial protocol. It keeps the light configuration and a clock
that starts at this machine's time; "4" turns sending the clock once a second on and off.

Usage: device.py PATH [LIGHT]   (LIGHT: the ambient light level that "2" answers, default 512)
"""
import datetime
import os
import select
import signal
import sys
import tty

path = sys.argv[1]
light = int(sys.argv[2]) if len(sys.argv) > 2 else 512
config = [500, 20, 2200, 700]  # day, night, night start HHMM, night stop HHMM
clock_offset = datetime.timedelta()  # device clock minus this machine's clock
sending_clock = False

master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(path):
    os.remove(path)
os.symlink(os.ttyname(slave), path)
print("controller stand-in at " + path, flush=True)
signal.signal(signal.SIGTERM, lambda *_: sys.exit())


def send(*values):
    os.write(master, "".join("%d\n" % v for v in values).encode())


def now():
    return datetime.datetime.now() + clock_offset


buffer = ""
last_second = None
try:
    while True:
        if select.select([master], [], [], 0.05)[0]:
            buffer += os.read(master, 256).decode("ascii", "replace")
        while buffer:
            command = buffer[0]
            size = {"3": 17, "5": 7}.get(command, 1)
            if len(buffer) < size:
                break
            frame, buffer = buffer[:size], buffer[size:]
            if command == "1":
                send(1, *config)
            elif command == "2":
                send(2, light)
            elif command == "3" and frame[1:].isdigit():
                config = [int(frame[i:i + 4]) for i in range(1, 17, 4)]
            elif command == "4":
                sending_clock = not sending_clock
            elif command == "5" and frame[1:].isdigit():
                h, m, s = int(frame[1:3]), int(frame[3:5]), int(frame[5:7])
                current = datetime.datetime.now()
                clock_offset = current.replace(hour=h, minute=m, second=s, microsecond=0) - current
        time = now()
        if sending_clock and time.second != last_second:
            send(4, time.hour, time.minute, time.second)
        last_second = time.second
finally:
    os.remove(path)
