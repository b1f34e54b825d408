#!/usr/bin/env python3
# Stand-in for the GNSS guidance device (the hardware the toolbox talks to over a serial cable or
# Bluetooth). It plays the device on two pseudo-terminals, linked as a serial port name and a
# Bluetooth serial name, and answers the "$ID,field,..." lines the toolbox sends from its own state.
#
# Plug-in rule: every module stubs/device/part_*.py is imported at start. A module may define
#   COMMANDS = {"$ID": handler}   handler(dev, tags, line) answers one command
#   tick(dev)                     called about every 100 ms (for streams)
#   init(dev)                     called once at start
# dev.send(line) writes line + "\r\n" to the link the last command came from; dev.state holds the
# device's state; dev.debug_on(tag) tells whether a debug tag's bit is set in the $DEBUG_OUT mask;
# dev.root is the folder the device keeps its files in. A handler that expects raw bytes after its
# line sets dev.link.raw = (count, callback): the next count bytes on that link go to
# callback(dev, data) as bytes.
#
# Usage: python3 device.py [--com /dev/ttyUSB70] [--bt /dev/rfcomm70] [--root DIR]
# (start.sh builds the pty shim and runs this.)

import argparse
import glob
import importlib.util
import os
import pty
import re
import select
import signal
import sys
import tempfile
import threading
import time
import traceback
import tty

HERE = os.path.dirname(os.path.abspath(__file__))
CHECKSUM = re.compile(r"\*[0-9A-Fa-f]{2}$")


class Link:
    """One pseudo-terminal: the toolbox opens the slave end through the linked name."""

    def __init__(self, path):
        self.path = path
        self.master, self.slave = pty.openpty()
        # Raw mode, so the pty neither echoes what the toolbox writes nor changes line ends.
        tty.setraw(self.slave)
        os.set_blocking(self.master, False)
        if os.path.lexists(path):
            os.remove(path)
        os.symlink(os.ttyname(self.slave), path)
        self.pending = b""
        # Set by a handler to (count, callback): the next count bytes go to callback(dev, data)
        # instead of being read as lines.
        self.raw = None

    def close(self):
        if os.path.islink(self.path):
            os.remove(self.path)
        os.close(self.master)
        os.close(self.slave)


class Device:
    def __init__(self, root):
        self.root = root
        self.links = []
        self.link = None
        self.lock = threading.RLock()
        self.commands = {}
        self.ticks = []
        self.state = {
            "serial": "2123050042",
            "bridge_version": "BRIDGE_2.4.1",
            "shell_version": "CRG_GX2_1.8.0_3",
            "device_mode": "NORMAL",
            "rdp": "LEVEL0",
            "ins_version": ("1", "32"),
            "helper_version": "HELPER_SHELL1.4",
            "gps_version": ("1", "32"),
            "bt_name": "GX2-0042",
            "sim_id": "8944500102198304826",
            "debug_tags": {"dGPS": 0, "dIMU": 1, "dCAN": 2, "dSFB": 3, "dNTRIP": 4, "dBT": 5},
            "debug_mask": 0,
            "bt_debug_enabled": False,
        }

    def send(self, line):
        with self.lock:
            if self.link is None:
                return
            data = (line + "\r\n").encode("latin-1")
            while data:
                try:
                    data = data[os.write(self.link.master, data):]
                except BlockingIOError:
                    # Nobody reads the port for a second: the rest is lost, as on a real cable.
                    if not select.select([], [self.link.master], [], 1)[1]:
                        return

    def debug_on(self, tag):
        bit = self.state["debug_tags"].get(tag)
        return bit is not None and (self.state["debug_mask"] >> bit) & 1 == 1

    def handle(self, link, line):
        line = line.strip("\r\n\0 ")
        if not line:
            return
        tags = CHECKSUM.sub("", line).split(",")
        handler = self.commands.get(tags[0].strip())
        if handler is None:
            return
        with self.lock:
            self.link = link
            try:
                handler(self, tags, line)
            except Exception:
                traceback.print_exc()

    def read(self, link):
        try:
            data = os.read(link.master, 4096)
        except (BlockingIOError, OSError):
            return
        link.pending += data
        while b"\n" in link.pending or link.raw is not None:
            if link.raw is not None:
                count, callback = link.raw
                if len(link.pending) < count:
                    break
                block, link.pending = link.pending[:count], link.pending[count:]
                link.raw = None
                with self.lock:
                    callback(self, block)
                continue
            raw, link.pending = link.pending.split(b"\n", 1)
            self.handle(link, raw.decode("latin-1"))

    def run(self):
        last_tick = 0.0
        while True:
            ready, _, _ = select.select([l.master for l in self.links], [], [], 0.1)
            for link in self.links:
                if link.master in ready:
                    self.read(link)
            if time.monotonic() - last_tick >= 0.1:
                last_tick = time.monotonic()
                for tick in self.ticks:
                    with self.lock:
                        try:
                            tick(self)
                        except Exception:
                            traceback.print_exc()


# ---- core commands ----------------------------------------------------------------------------

def debug_id_request(dev, tags, line):
    s = dev.state
    dev.send("$SN," + s["serial"])
    dev.send("$VERSION," + s["bridge_version"])
    dev.send("$VERSION_SHELL," + s["shell_version"])
    dev.send("$DEVICEMODE," + s["device_mode"])
    dev.send("$RDP," + s["rdp"])
    dev.send("$INS_VERSION,%s,%s" % s["ins_version"])
    dev.send("$HBWD," + s["helper_version"])
    dev.send("$GPS_VERSION,%s,%s" % s["gps_version"])
    dev.send("$BT_NAME," + s["bt_name"])
    dev.send("$SIM_ID," + s["sim_id"])
    # The debug tag list answers under the request's own id (GenericUILib.DebugTagCollection reads it).
    dev.send("$DEBUGIDREQUEST," + ",".join("%s:%d" % (name, bit) for name, bit in s["debug_tags"].items()))


def serial_request(dev, tags, line):
    dev.send("$SN," + dev.state["serial"])


def restart(dev, tags, line):
    # A restart clears what the toolbox switched on and announces the firmware again.
    dev.state["debug_mask"] = 0
    dev.state["bt_debug_enabled"] = False
    dev.send("$VERSION," + dev.state["bridge_version"])


def debug_enabled(dev, tags, line):
    dev.send("$DEBUG_ENABLED,1")


def bt_command(dev, tags, line):
    if len(tags) >= 3 and tags[1] == "DEBUG_ENABLED":
        dev.state["bt_debug_enabled"] = tags[2].strip() == "1"
        dev.send("$BT,DEBUG_ENABLED," + ("1" if dev.state["bt_debug_enabled"] else "0"))


def debug_out(dev, tags, line):
    # The toolbox sends the mask in decimal (the command palette also sends 0x... hex); the
    # reply carries it in hex, as the terminal reads it.
    if len(tags) < 2:
        return
    text = tags[1].strip()
    try:
        dev.state["debug_mask"] = int(text, 16) if text.lower().startswith("0x") else int(text)
    except ValueError:
        return
    dev.send("$DEBUG_OUT,%X" % dev.state["debug_mask"])


CORE_COMMANDS = {
    "$DEBUGIDREQUEST": debug_id_request,
    "$SN?": serial_request,
    "$RESTART": restart,
    "$DEBUG_ENABLED": debug_enabled,
    "$BT": bt_command,
    "$DEBUG_OUT": debug_out,
}


def load_parts(dev):
    dev.commands.update(CORE_COMMANDS)
    modules = []
    for path in sorted(glob.glob(os.path.join(HERE, "part_*.py"))):
        name = os.path.splitext(os.path.basename(path))[0]
        spec = importlib.util.spec_from_file_location(name, path)
        module = importlib.util.module_from_spec(spec)
        spec.loader.exec_module(module)
        dev.commands.update(getattr(module, "COMMANDS", {}))
        if hasattr(module, "tick"):
            dev.ticks.append(module.tick)
        modules.append(module)
    for module in modules:
        if hasattr(module, "init"):
            module.init(dev)


def main():
    parser = argparse.ArgumentParser(description="Device stand-in on a pseudo-terminal.")
    parser.add_argument("--com", default="/dev/ttyUSB70", help="serial port name to link")
    parser.add_argument("--bt", default="/dev/rfcomm70", help="Bluetooth serial name to link")
    parser.add_argument("--root", default=None, help="folder the device keeps its files in")
    args = parser.parse_args()

    root = args.root or tempfile.mkdtemp(prefix="device-")
    os.makedirs(root, exist_ok=True)
    dev = Device(root)
    load_parts(dev)
    dev.links = [Link(args.com), Link(args.bt)]
    signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))
    print("device: %s and %s ready, files in %s" % (args.com, args.bt, root), flush=True)
    try:
        dev.run()
    except (KeyboardInterrupt, SystemExit):
        pass
    finally:
        for link in dev.links:
            link.close()


if __name__ == "__main__":
    main()
