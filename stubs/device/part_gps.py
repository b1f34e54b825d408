# Device stand-in plug-in (stands in for the device's GNSS receiver output): while the dGPS debug
# tag is set in the $DEBUG_OUT mask, every tick (about 10 Hz) the device moves its position along a
# circle and sends one $LLGPS fix and one $GPS_PL protection level line, with the fields in the
# order GPSDiagnosticUI's TryParseLLGPSData and TryParsePLData read them.

import math

METRES_PER_DEGREE = 111319.5
FIXED = 4   # rtkState and fixType codes the toolbox shows as FIXED / FLOAT
FLOAT = 5


def init(dev):
    dev.state["gps"] = {
        "lat": 52.1234567,      # degrees
        "lon": 5.1234567,       # degrees
        "alt": 45.3,            # metres
        "heading": 0.0,         # degrees, clockwise from north
        "speed": 1.5,           # metres/second
        "radius": 15.0,         # metres of the circle driven
        "sats": 17,
        "ticks": 0,
    }


def tick(dev):
    if not dev.debug_on("dGPS"):
        return
    g = dev.state["gps"]
    dt = 0.1
    g["ticks"] += 1
    seconds = g["ticks"] * dt

    # Drive on: a step along the heading, then turn so the path is a circle.
    step = g["speed"] * dt
    h = math.radians(g["heading"])
    g["lat"] += step * math.cos(h) / METRES_PER_DEGREE
    g["lon"] += step * math.sin(h) / (METRES_PER_DEGREE * math.cos(math.radians(g["lat"])))
    g["heading"] = (g["heading"] + math.degrees(step / g["radius"])) % 360

    # Corrections come each second; the last 5 s of every 30 s the solution falls back to float.
    fixed = seconds % 30 < 25
    state = FIXED if fixed else FLOAT
    h_acc, v_acc = (14, 21) if fixed else (350, 520)
    pl_north, pl_east = (120, 150) if fixed else (900, 1100)

    dev.send("$LLGPS,%d,%.7f,%.7f,%.3f,%d,%d,%.1f,%.2f,%.1f,%.2f,%.2f,%.2f,%d,%d,%d,%d,%.3f" % (
        state, g["lat"], g["lon"], g["alt"], state, g["sats"], seconds % 1.0, g["speed"], g["heading"],
        1.21, 0.68, 1.00, h_acc, v_acc, 1, 1, dt))
    dev.send("$GPS_PL,%.1f,%d,%d,%d,%d,%d,%d,%d,%d,%d,%d" % (
        20.0, 0, 0, 0, pl_north, pl_east, 2 * pl_north, 300, 300, 500, int(seconds * 10000) % 2147483647))
