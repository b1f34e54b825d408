# Device stand-in plug-in for the Point Perfect tab: stands in for the receiver's Point Perfect
# settings (SPARTN keys, enables, region, L-band D9S frequency) and its $BTPP correction input.
#
#   $PP_SPARTN_KEY?,<slot>                       -> $PP_SPARTN_KEY,<slot>,<start>,<duration>,<key>
#                                                   or $PP_SPARTN_KEY,<slot>,NA when the slot is empty
#   $PP_SPARTN_KEY,<slot>,<start>,<duration>,<key> -> keeps the key, answers $PP_SPARTN_KEY,<slot>,OK
#   $PP_ENABLE? / $PP_ENABLE,<pp>,<mqtt>,<lband>   -> $PP_ENABLE,<pp>,<mqtt>,<lband>
#   $PP_REGION? / $PP_REGION,<code>                -> $PP_REGION,<code>
#   $PP_D9S? / $PP_D9S,<hz>                        -> $PP_D9S,<hz>
#   $BTPP,<length>,<sum hex> then <length> raw bytes: the 16-bit sum of the bytes is checked and
#                                                   the frame counted; no answer.
# Slots are 1 (current) and 2 (next); start and duration are milliseconds, region codes 0-5.

REGION_CODES = range(0, 6)


def init(dev):
    dev.state["pp"] = {
        "keys": {1: None, 2: None},
        "enable": [1, 1, 1],
        "region": 1,
        "d9s": 1545260000,
        "btpp_frames": 0,
    }


def key_request(dev, tags, line):
    slot = _int(tags, 1)
    if slot not in (1, 2):
        return
    key = dev.state["pp"]["keys"][slot]
    if key is None:
        dev.send("$PP_SPARTN_KEY,%d,NA" % slot)
    else:
        dev.send("$PP_SPARTN_KEY,%d,%d,%d,%s" % (slot, key[0], key[1], key[2]))


def key_set(dev, tags, line):
    slot = _int(tags, 1)
    start = _int(tags, 2)
    duration = _int(tags, 3)
    if len(tags) != 5 or slot not in (1, 2) or start is None or duration is None or not tags[4].strip():
        return
    dev.state["pp"]["keys"][slot] = (start, duration, tags[4].strip())
    dev.send("$PP_SPARTN_KEY,%d,OK" % slot)


def enable(dev, tags, line):
    pp = dev.state["pp"]
    values = [_int(tags, i) for i in (1, 2, 3)]
    if len(tags) == 4 and all(v in (0, 1) for v in values):
        pp["enable"] = values
    dev.send("$PP_ENABLE,%d,%d,%d" % tuple(pp["enable"]))


def region(dev, tags, line):
    code = _int(tags, 1)
    if code in REGION_CODES:
        dev.state["pp"]["region"] = code
    dev.send("$PP_REGION,%d" % dev.state["pp"]["region"])


def d9s(dev, tags, line):
    hz = _int(tags, 1)
    if hz is not None and hz > 0:
        dev.state["pp"]["d9s"] = hz
    dev.send("$PP_D9S,%d" % dev.state["pp"]["d9s"])


def btpp(dev, tags, line):
    length = _int(tags, 1)
    try:
        expected = int(tags[2].strip(), 16)
    except (IndexError, ValueError):
        expected = None
    if length is None or length <= 0 or expected is None:
        return

    def frame(dev, data):
        pp = dev.state["pp"]
        total = sum(data) & 0xFFFF
        pp["btpp_frames"] += 1
        print("pp: $BTPP frame %d, %d bytes, sum %X %s" % (pp["btpp_frames"], len(data), total,
              "ok" if total == expected else "BAD (header %X)" % expected), flush=True)

    dev.link.raw = (length, frame)


def _int(tags, index):
    try:
        return int(tags[index].strip())
    except (IndexError, ValueError):
        return None


COMMANDS = {
    "$PP_SPARTN_KEY?": key_request,
    "$PP_SPARTN_KEY": key_set,
    "$PP_ENABLE?": enable,
    "$PP_ENABLE": enable,
    "$PP_REGION?": region,
    "$PP_REGION": region,
    "$PP_D9S?": d9s,
    "$PP_D9S": d9s,
    "$BTPP": btpp,
}
