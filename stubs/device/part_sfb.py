# Stand-in for the device's serial file browser (SFB): answers the toolbox's "$SFB,<drive>,..."
# requests (README, Device protocol) from a real folder of files per drive, <dev.root>/<DRIVE> (the
# "sd" drive is <dev.root>/SD, where the device's SD logs go).
# A drive holds at most its capacity in bytes. Names the device cannot hold (over 30 characters,
# or with ',', '*' or anything but printable ASCII) are invalid: listings skip them, uploads and
# renames refuse them, and RIF removes them.

import base64
import os
import select
import shutil

# drive name -> capacity in bytes
DRIVES = {"fs": 16 * 1024 * 1024, "sd": 2 * 1024 * 1024 * 1024}
# most packets of a quick pull sent per tick (about 100 ms)
STREAM_PACKETS = 1024


def init(dev):
    dev.state["sfb_drives"] = dict(DRIVES)
    dev.state["sfb_stream"] = None
    for drive in DRIVES:
        os.makedirs(drive_dir(dev, drive), exist_ok=True)


def valid_name(name):
    return 0 < len(name) <= 30 and all(" " <= c <= "~" and c not in ",*" for c in name)


class SfbError(Exception):
    pass


def drive_dir(dev, drive):
    if drive not in dev.state["sfb_drives"]:
        raise SfbError("Unknown drive " + drive)
    return os.path.join(dev.root, drive.upper())


def resolve(dev, drive, path):
    """The host path of a device path ("", "/", "/logs/a.csv", "a.csv"), kept inside the drive."""
    base = drive_dir(dev, drive)
    parts = [p for p in path.split("/") if p]
    if any(p in (".", "..") for p in parts):
        raise SfbError("Invalid path " + path)
    return os.path.join(base, *parts)


def used_space(dev, drive):
    total = 0
    for folder, _, files in os.walk(drive_dir(dev, drive)):
        total += sum(os.path.getsize(os.path.join(folder, f)) for f in files)
    return total


def free_space(dev, drive):
    return max(0, dev.state["sfb_drives"][drive] - used_space(dev, drive))


def reply(dev, drive, *fields):
    dev.send(",".join(("$SFB", drive) + tuple(str(f) for f in fields)))


def info(dev, drive, args):
    reply(dev, drive, "INFO", 1, *sorted(dev.state["sfb_drives"]))


def listing(dev, drive, args):
    folder = resolve(dev, drive, args[0])
    if not os.path.isdir(folder):
        raise SfbError("No such directory " + args[0])
    names = [n for n in sorted(os.listdir(folder)) if valid_name(n)]
    for name in names:
        full = os.path.join(folder, name)
        if os.path.isdir(full):
            reply(dev, drive, "ITEM", name, 0, "DIRECTORY")
        else:
            reply(dev, drive, "ITEM", name, os.path.getsize(full), "FILE")
    reply(dev, drive, "LIST", args[0], len(names))


def space(dev, drive, args):
    reply(dev, drive, "SPACE", dev.state["sfb_drives"][drive], free_space(dev, drive))


def get(dev, drive, args):
    # GET,path,offset,count,packet: packets of the file from offset, count bytes (0 = to the end)
    path = resolve(dev, drive, args[0])
    if not os.path.isfile(path):
        raise SfbError("No such file " + args[0])
    offset, count, packet = int(args[1]), int(args[2]), max(1, int(args[3]))
    size = os.path.getsize(path)
    end = size if count == 0 else min(size, offset + count)
    dev.state["sfb_stream"] = {"drive": drive, "name": args[0], "path": path, "next": offset,
                               "end": max(end, offset), "packet": packet}
    send_packet(dev)


def send_whole(dev, line):
    """Writes all of a line, waiting while the toolbox has not read the lines before it (a quick
    pull would otherwise fill the pty and cut lines short). False when nothing is read for 1 s."""
    data = (line + "\r\n").encode("latin-1")
    while data:
        if not select.select([], [dev.link.master], [], 1)[1]:
            return False
        try:
            data = data[os.write(dev.link.master, data):]
        except BlockingIOError:
            pass
    return True


def send_packet(dev):
    s = dev.state["sfb_stream"]
    with open(s["path"], "rb") as f:
        f.seek(s["next"])
        data = f.read(min(s["packet"], s["end"] - s["next"]))
    sent = send_whole(dev, "$SFB,%s,GET,%s,%d,%d,%s" % (s["drive"], s["name"], s["next"], os.path.getsize(s["path"]),
                                                        base64.b64encode(data).decode("ascii")))
    s["next"] += len(data)
    if s["next"] >= s["end"] or not data or not sent:
        dev.state["sfb_stream"] = None


def tick(dev):
    for _ in range(STREAM_PACKETS):
        if dev.state["sfb_stream"] is None:
            return
        send_packet(dev)


def stop(dev, drive, args):
    dev.state["sfb_stream"] = None


def put(dev, drive, args):
    # PUT,path,offset,file size,base64 data: offset 0 starts the file anew
    path = resolve(dev, drive, args[0])
    if not valid_name(os.path.basename(path)):
        raise SfbError("Invalid file name " + args[0])
    if not os.path.isdir(os.path.dirname(path)):
        raise SfbError("No such directory for " + args[0])
    offset, total = int(args[1]), int(args[2])
    data = base64.b64decode(args[3])
    if offset == 0:
        old = os.path.getsize(path) if os.path.isfile(path) else 0
        if total - old > free_space(dev, drive):
            raise SfbError("No space left on device")
        mode = "wb"
    elif not os.path.isfile(path) or os.path.getsize(path) != offset:
        raise SfbError("Packet out of order for " + args[0])
    else:
        mode = "ab"
    with open(path, mode) as f:
        f.write(data)
    reply(dev, drive, "PUT", args[0], os.path.getsize(path))


def delete(dev, drive, args):
    path = resolve(dev, drive, args[0])
    if path == drive_dir(dev, drive):
        raise SfbError("Cannot delete the drive")
    if os.path.isdir(path):
        shutil.rmtree(path)
    elif os.path.isfile(path):
        os.remove(path)
    else:
        raise SfbError("No such file " + args[0])
    reply(dev, drive, "DEL", args[0])


def rename(dev, drive, args):
    old, new = resolve(dev, drive, args[0]), resolve(dev, drive, args[1])
    if not os.path.exists(old):
        raise SfbError("No such file " + args[0])
    if not valid_name(os.path.basename(new)):
        raise SfbError("Invalid file name " + args[1])
    if os.path.exists(new):
        raise SfbError("File exists " + args[1])
    os.rename(old, new)
    reply(dev, drive, "REN", args[0], args[1])


def remove_invalid(dev, drive, args):
    removed = 0
    for folder, dirs, files in os.walk(drive_dir(dev, drive)):
        for name in [n for n in dirs if not valid_name(n)]:
            shutil.rmtree(os.path.join(folder, name))
            dirs.remove(name)
            removed += 1
        for name in [n for n in files if not valid_name(n)]:
            os.remove(os.path.join(folder, name))
            removed += 1
    reply(dev, drive, "RIF", removed)


REQUESTS = {"INFO": info, "LIST": listing, "SPACE": space, "GET": get, "STOP": stop, "PUT": put,
            "DEL": delete, "REN": rename, "RIF": remove_invalid}


def sfb(dev, tags, line):
    if len(tags) < 3 or tags[2] not in REQUESTS:
        return
    drive, command = tags[1], tags[2]
    try:
        if command != "INFO":
            drive_dir(dev, drive)
        REQUESTS[command](dev, drive, tags[3:])
    except (SfbError, OSError, ValueError, IndexError) as e:
        reply(dev, drive, "ERR", command, str(e).replace(",", " "))


COMMANDS = {"$SFB": sfb}
