#!/usr/bin/env python3
"""Stands in for a logger (a five-channel measurement logger behind an FTDI USB chip): a Modbus RTU slave at
address 1 on a serial line; stubs/start-logger runs it on one end of a socat pty pair.
Usage: logger.py PORT CODE CHIP_SERIAL BROKEN_FILE
  0x11  report slave ID: the device CODE (22-25), run indicator 0xFF, CHIP_SERIAL in ASCII
  03    100 holding registers: 10-14 the channel values, each a slow wave between its scale low (50-54) and
        high (55-59); 25-34 shared settings, 40-44 range timers, 80-91 calibration points; while 98 holds
        k >= 1, 99 shows the live reading of calibration point k (register 79+k, give or take a little)
  01    five sensor-break coils (1 = broken): the channels 1-5 listed in BROKEN_FILE, read on each request
  06    stores the value. Test hook: a write to register 97 is answered with a wrong CRC.
Wrong CRC or another slave address: no answer; unknown function: exception 01; address out of range: 02.
"""
import math, os, random, select, sys, time

port, code, chip, broken_file = sys.argv[1], int(sys.argv[2]), sys.argv[3].encode(), sys.argv[4]
low, high = {22: (0, 7500), 23: (0, 10000), 24: (4000, 20000), 25: (0, 12000)}[code]
regs = [0] * 100
regs[40:45], regs[50:55], regs[55:60] = [10] * 5, [low] * 5, [high] * 5
regs[80:92] = [30000 + 10 * i if i % 2 else 1000 + 10 * i for i in range(12)]


def crc(data):
    c = 0xFFFF
    for b in data:
        c ^= b
        for _ in range(8):
            c = c >> 1 ^ 0xA001 if c & 1 else c >> 1
    return c.to_bytes(2, "little")


def answer(f, d):
    """The reply's data, or None for exception 02."""
    if f == 0x11:
        return bytes([len(chip) + 2, code, 0xFF]) + chip
    start, n = int.from_bytes(d[0:2], "big"), int.from_bytes(d[2:4], "big")
    if f == 3 and 1 <= n <= 125 and start + n <= 100:
        for ch in range(5):
            wave = 0.5 + 0.3 * math.sin(2 * math.pi * time.time() / (60 + 15 * ch) + ch)
            regs[10 + ch] = int(low + (high - low) * wave)
        k = regs[98]
        regs[99] = regs[79 + k] + random.randint(-15, 15) if 1 <= k <= 12 else 0
        return bytes([2 * n]) + b"".join(v.to_bytes(2, "big", signed=True) for v in regs[start:start + n])
    if f == 1 and 1 <= n and start + n <= 5:
        try:
            broken = open(broken_file).read().split()
        except OSError:
            broken = []
        return bytes([1, sum(1 << i for i in range(n) if str(start + i + 1) in broken)])
    if f == 6 and start < 100:
        regs[start] = n - 0x10000 if n & 0x8000 else n
        return d[:4]


fd = os.open(port, os.O_RDWR | os.O_NOCTTY)
print("listening on", port, flush=True)
frame = b""
while True:
    # A request ends with a pause on the line.
    if select.select([fd], [], [], 0.01 if frame else None)[0]:
        frame += os.read(fd, 256)
        continue
    request, frame = frame, b""
    if len(request) < 4 or request[0] != 1 or crc(request[:-2]) != request[-2:]:
        continue
    f, d = request[1], request[2:-2]
    data = answer(f, d) if f in (1, 3, 6, 0x11) else None
    reply = bytes([1, f]) + data if data is not None else bytes([1, f | 0x80, 2 if f in (1, 3, 6, 0x11) else 1])
    reply += crc(reply)
    if f == 6 and d[:2] == (97).to_bytes(2, "big"):
        reply = reply[:-1] + bytes([reply[-1] ^ 0xFF])
    os.write(fd, reply)
