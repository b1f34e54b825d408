#!/usr/bin/env python3
# Stand-in for the firmware update server (Product.SERVER_URL, read from DeviceInfo/Products.csv).
# A plain static HTTP server: it serves the files under --root, so an update the toolbox asks for at
#   <SERVER_URL>P_<product type>/V_<machine type>/AGRA_<target>/v_<shell version>_<variant version>/<zip>
# is the file <root>/P_<product type>/V_<machine type>/AGRA_<target>/v_<shell>_<variant>/<zip>.
#
# Usage: python3 updateserver.py [--port 8765] [--root DIR]

import argparse
import functools
import http.server
import os


def main():
    parser = argparse.ArgumentParser(description="Update server stand-in: serves update zips from a folder.")
    parser.add_argument("--port", type=int, default=8765, help="port on 127.0.0.1")
    parser.add_argument("--root", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "updates"),
                        help="folder holding the update zips")
    args = parser.parse_args()

    os.makedirs(args.root, exist_ok=True)
    handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=args.root)
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), handler)
    print("updateserver: http://127.0.0.1:%d/ serves %s" % (args.port, args.root), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
