# Device stand-in plug-in for the Terminal tab (TerminalUI) and its command palette: stands in for the
# device's output settings (SD card debug mask and SD logging, command echo, log time stamps,
# extended satellite info, CAN output, bridge) and for saving them to its flash.
#
#   $SD_DEBUG_REQUEST             -> $SD_DEBUG_REQUEST,<SD mask in hex>
#   $SD_DEBUG_OUT,<mask>          -> sets the SD mask (decimal, or hex with 0x); $SD_DEBUG_OUT,<hex>
#   $SDLOGENABLE,<1|0>            -> starts a new SD log file <root>/SD/LOGnnn.TXT / stops it;
#                                    $SDLOGENABLE,<1|0>. While on, every line the device sends is
#                                    also written to the file, after a time stamp when those are on.
#   $ECHO,<1|0>                   -> $ECHO,<1|0>; while on, every command line is first answered
#                                    with $ECHO,<the line> (the line itself would be read by the
#                                    toolbox as the device's answer).
#   $LOGTIMESTAMP,<1|0>           -> $LOGTIMESTAMP,<1|0>; SD log lines start with <seconds since
#                                    start>, when on.
#   $SATINFO,<1|0>                -> $SATINFO,<1|0>; while on, once a second
#                                    $SATINFO,<count>,<prn>:<elevation>:<azimuth>:<snr>,...
#   $CANOUTPUT,<1|0>              -> $CANOUTPUT,<1|0>; while on and the dCANPB debug tag (bit 12) is
#                                    set, once a second $CANPB,<id hex>,<8 data bytes hex>
#   $BRIDGEENABLE,<1|0>           -> $BRIDGEENABLE,<1|0>
#   $SAVE                         -> writes these settings and the debug mask to <root>/config.txt,
#                                    read again when the device starts; $SAVE,OK

import math
import os
import time

SAVED = ("debug_mask", "sd_mask", "echo", "log_timestamp", "sat_info", "can_output", "bridge")


def init(dev):
    dev.state["debug_tags"].setdefault("dCANPB", 12)
    dev.state["term"] = {
        "sd_mask": 0,
        "sd_log": None,          # path of the SD log file being written
        "sd_logs": 0,
        "echo": 0,
        "log_timestamp": 0,
        "sat_info": 0,
        "can_output": 0,
        "bridge": 1,
        "started": time.monotonic(),
        "ticks": 0,
        # prn, elevation, azimuth, snr
        "sats": [[3, 62, 41, 44], [7, 18, 112, 33], [9, 45, 203, 41], [14, 77, 300, 47],
                 [17, 29, 158, 36], [22, 11, 65, 28], [28, 53, 250, 43], [30, 36, 12, 39]],
    }
    _load(dev)

    # Every line the device sends also goes to the SD log while that is on.
    send = dev.send

    def logging_send(line):
        send(line)
        term = dev.state["term"]
        if term["sd_log"]:
            stamp = "%.3f," % (time.monotonic() - term["started"]) if term["log_timestamp"] else ""
            with open(term["sd_log"], "a", newline="") as f:
                f.write(stamp + line + "\r\n")

    dev.send = logging_send

    # With echo on every command line is answered with $ECHO,<line> before it is handled.
    handle = dev.handle

    def echoing_handle(link, line):
        text = line.strip("\r\n\0 ")
        if text and dev.state["term"]["echo"]:
            with dev.lock:
                dev.link = link
                dev.send("$ECHO," + text)
        handle(link, line)

    dev.handle = echoing_handle


def sd_debug_request(dev, tags, line):
    dev.send("$SD_DEBUG_REQUEST,%X" % dev.state["term"]["sd_mask"])


def sd_debug_out(dev, tags, line):
    mask = _mask(tags)
    if mask is None:
        return
    dev.state["term"]["sd_mask"] = mask
    dev.send("$SD_DEBUG_OUT,%X" % mask)


def sd_log_enable(dev, tags, line):
    on = _flag(tags)
    if on is None:
        return
    term = dev.state["term"]
    if on and not term["sd_log"]:
        folder = os.path.join(dev.root, "SD")
        os.makedirs(folder, exist_ok=True)
        term["sd_logs"] += 1
        term["sd_log"] = os.path.join(folder, "LOG%03d.TXT" % term["sd_logs"])
    elif not on:
        term["sd_log"] = None
    dev.send("$SDLOGENABLE,%d" % (1 if term["sd_log"] else 0))


def switch(name, reply):
    """A handler that keeps a 1/0 setting and answers with it."""
    def handler(dev, tags, line):
        on = _flag(tags)
        if on is not None:
            dev.state["term"][name] = on
        dev.send("%s,%d" % (reply, dev.state["term"][name]))
    return handler


def save(dev, tags, line):
    values = dict(dev.state["term"], debug_mask=dev.state["debug_mask"])
    with open(os.path.join(dev.root, "config.txt"), "w") as f:
        for name in SAVED:
            f.write("%s=%d\n" % (name, values[name]))
    dev.send("$SAVE,OK")


def _load(dev):
    try:
        with open(os.path.join(dev.root, "config.txt")) as f:
            saved = dict(line.strip().split("=", 1) for line in f if "=" in line)
    except OSError:
        return
    for name in SAVED:
        if name in saved:
            value = int(saved[name])
            if name == "debug_mask":
                dev.state["debug_mask"] = value
            else:
                dev.state["term"][name] = value


def tick(dev):
    term = dev.state["term"]
    term["ticks"] += 1
    if term["ticks"] % 10:
        return
    seconds = term["ticks"] // 10
    if term["sat_info"]:
        # The sky turns a degree a second and the signal strengths wander.
        for sat in term["sats"]:
            sat[2] = (sat[2] + 1) % 360
            sat[3] = 36 + int(8 * math.sin((seconds + 5 * sat[0]) / 7.0))
        dev.send("$SATINFO,%d,%s" % (len(term["sats"]), ",".join("%d:%d:%d:%d" % tuple(s) for s in term["sats"])))
    if term["can_output"] and dev.debug_on("dCANPB"):
        # One frame a second whose data is the seconds counted.
        dev.send("$CANPB,18FEF100,%016X" % seconds)


def _flag(tags):
    try:
        value = int(tags[1].strip())
    except (IndexError, ValueError):
        return None
    return value if value in (0, 1) else None


def _mask(tags):
    try:
        text = tags[1].strip()
        return int(text, 16) if text.lower().startswith("0x") else int(text)
    except (IndexError, ValueError):
        return None


COMMANDS = {
    "$SD_DEBUG_REQUEST": sd_debug_request,
    "$SD_DEBUG_OUT": sd_debug_out,
    "$SDLOGENABLE": sd_log_enable,
    "$ECHO": switch("echo", "$ECHO"),
    "$LOGTIMESTAMP": switch("log_timestamp", "$LOGTIMESTAMP"),
    "$SATINFO": switch("sat_info", "$SATINFO"),
    "$CANOUTPUT": switch("can_output", "$CANOUTPUT"),
    "$BRIDGEENABLE": switch("bridge", "$BRIDGEENABLE"),
    "$SAVE": save,
}
