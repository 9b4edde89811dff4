#!/usr/bin/python3
"""Stand-in heat-trace control panel: a real Modbus TCP server (Debian's python3-pymodbus 3.0).

Usage: /usr/bin/python3 stubs/panel.py <address> [values file] [port]
  e.g. /usr/bin/python3 stubs/panel.py 127.0.0.11 /tmp/panel11.txt
       (a second panel: the same with 127.0.0.12 and its own file)

It listens on <address>:502 (or the port given) and answers any unit id. It holds the four tables
(coils, discrete inputs, holding and input registers), 2,000 entries each, zero-based.
Every write a client makes is printed, one line per entry: "co|hr <address> <value>".
Live values are loaded from the values file, lines "ir|di|hr|co <address> <value>" (a negative
register value is stored as its 16-bit two's complement); the file is reloaded when it changes.
"""
import asyncio
import logging
import os
import sys

from pymodbus.datastore import ModbusSequentialDataBlock, ModbusServerContext, ModbusSlaveContext
from pymodbus.server import StartAsyncTcpServer

SIZE = 2000
WRITES = {5: "co", 15: "co", 6: "hr", 16: "hr"}


class Panel(ModbusSlaveContext):
    def setValues(self, fc_as_hex, address, values):
        super().setValues(fc_as_hex, address, values)
        table = WRITES.get(fc_as_hex)
        if table:
            for i, value in enumerate(values):
                print(table, address + i, int(value), flush=True)


def block():
    return ModbusSequentialDataBlock(0, [0] * SIZE)


def load(context, path):
    with open(path) as f:
        for line in f:
            words = line.split()
            if len(words) != 3 or words[0] not in ("ir", "di", "hr", "co"):
                continue
            value = int(words[2])
            if words[0] in ("ir", "hr"):
                value &= 0xFFFF
            else:
                value = bool(value)
            ModbusSlaveContext.setValues(context, {"ir": 4, "di": 2, "hr": 3, "co": 1}[words[0]], int(words[1]), [value])


async def watch(context, path):
    seen = None
    while True:
        try:
            stamp = os.stat(path).st_mtime_ns
            if stamp != seen:
                seen = stamp
                load(context, path)
        except OSError:
            pass
        await asyncio.sleep(0.1)


async def main():
    # pymodbus 3.0rc1 logs every closed connection as an error; keep the output to the writes.
    logging.getLogger("pymodbus").setLevel(logging.CRITICAL)
    address = sys.argv[1]
    port = int(sys.argv[3]) if len(sys.argv) > 3 else 502
    context = Panel(di=block(), co=block(), hr=block(), ir=block(), zero_mode=True)
    if len(sys.argv) > 2:
        asyncio.ensure_future(watch(context, sys.argv[2]))
    print("panel on", address, port, flush=True)
    await StartAsyncTcpServer(ModbusServerContext(slaves=context, single=True), address=(address, port),
                              allow_reuse_address=True)


if __name__ == "__main__":
    asyncio.run(main())
