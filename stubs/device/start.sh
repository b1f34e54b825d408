#!/bin/sh
# Starts the device stand-in (stands in for the GNSS guidance device): builds the pty shim
# (bin/ptyshim.so, load it into the toolbox with LD_PRELOAD) when it is missing or older than its
# source, then runs device.py with the given options (--com, --bt, --root).
# With --build-only it only builds the shim.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$HERE/bin"
if [ ! -f "$HERE/bin/ptyshim.so" ] || [ "$HERE/ptyshim.c" -nt "$HERE/bin/ptyshim.so" ]; then
    gcc -shared -fPIC -O2 -o "$HERE/bin/ptyshim.so.$$" "$HERE/ptyshim.c" -ldl
    mv -f "$HERE/bin/ptyshim.so.$$" "$HERE/bin/ptyshim.so"
fi
if [ "$1" = "--build-only" ]; then
    exit 0
fi
exec python3 "$HERE/device.py" "$@"
