#!/usr/bin/env python3
"""Stand-in for the radio module on its USB serial adapter, a device this machine lacks.

Opens a pseudo-terminal, links its serial end at PATH (default /dev/ttyUSB9) and answers the
identity, parameter and write frames from its own 9 parameter bytes, which start at the factory
settings of its identity. The link is removed when it ends.
Usage: device.py [PATH [NAME FREQUENCY POWER]]
"""
import os, pty, signal, sys, tty

NAME, FREQUENCY, POWER = 0x22, 10, 22   # frequency code 10 is "400MHz", power in dBm
VERSION, MAX_AIR_RATE, DEF_AIR_RATE, DEF_CHANNEL = 0x10, 7, 2, 23

link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB9"
if len(sys.argv) > 4:
    NAME, FREQUENCY, POWER = (int(a, 0) for a in sys.argv[2:5])
IDENTITY = bytes([0xC1, 0x80, 0x08, VERSION, NAME >> 8, NAME & 0xFF, FREQUENCY, MAX_AIR_RATE, POWER,
                  DEF_AIR_RATE, DEF_CHANNEL])
# address 0, net ID 0, 9600bps 8N1 at the default air rate, power 0, the default channel, WOR 2000ms, key 0
params = bytearray([0, 0, 0, 3 << 5 | DEF_AIR_RATE, 0, DEF_CHANNEL, 3, 0, 0])
FRAMES = {b"\xc1\x80\x08": 3, b"\xc1\x00\x09": 3, b"\xc0\x00\x09": 12}

master, slave = pty.openpty()
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
buf = b""
try:
    while True:
        buf += os.read(master, 256)
        while buf:
            size = FRAMES.get(buf[:3])
            if size is None:
                if len(buf) < 3 and any(frame.startswith(buf) for frame in FRAMES):
                    break
                buf = buf[1:]
                continue
            if len(buf) < size:
                break
            if buf[0] == 0xC0:
                params[:] = buf[3:12]
            os.write(master, IDENTITY if buf[1] == 0x80 else b"\xc1\x00\x09" + params)
            buf = buf[size:]
finally:
    os.remove(link)
