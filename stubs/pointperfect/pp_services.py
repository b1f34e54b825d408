#!/usr/bin/env python3
# Stand-in for the Point Perfect correction service that the Point Perfect tab signs in to:
# its web API (the three POSTs in ThingStreamControl.cs) and its MQTT broker (Debian's mosquitto,
# with TLS 1.2 and client certificates), all on this machine's loopback.
#
# One run: makes a local root (PP_Root.cer), the broker's certificate and the account file with
# each thing's certificate and PKCS#1 key (kept in --dir and reused on later runs), trusts the root
# in Mono's certificate store, copies PP_Root.cer to --app-dir (the folder the toolbox starts in),
# points the toolbox's PointPerfectOptions.ApiAddress at this API, starts mosquitto and the API,
# publishes the retained frequency message on /pp/frequencies/Lb and correction bytes on every
# region topic of the account once a second, until stopped (Ctrl+C or SIGTERM).
#
# Usage: python3 pp_services.py [--dir DIR] [--app-dir DIR]
# Sign in with the email and password of DIR/account.json (made as demo@example.com / pp-demo).

import argparse
import datetime
import getpass
import http.server
import json
import os
import random
import secrets
import shutil
import signal
import socket
import ssl
import struct
import subprocess
import sys
import threading
import time
import uuid

LISTEN_HOST = "127.0.0.1"
# The name the toolbox uses for this machine: Mono checks a server certificate by host name.
APP_HOST = "localhost"
API_PORT = 443
MQTT_PORT = 8883
FREQUENCY_TOPIC = "/pp/frequencies/Lb"
REGION_PREFIXES = ("/pp/ip/", "/pp/Lb/")
# The key the credentials reply wraps the things in: the toolbox drops the first 27 characters,
# which is {"<this key>":{ .
CREDS_KEY = "pointPerfectThingCreds"
# Each account folder makes its own root, named this plus a random tag.
ROOT_NAME = "Point Perfect stand-in root"
DAY_MS = 24 * 3600 * 1000
KEY_DURATION_MS = 28 * DAY_MS


# ---- certificates and the account file --------------------------------------------------------

def openssl(*args):
    subprocess.run(["openssl"] + list(args), check=True, stdout=subprocess.DEVNULL, stderr=subprocess.PIPE)


def make_root(d):
    openssl("req", "-x509", "-new", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
            "-keyout", os.path.join(d, "root.key"), "-out", os.path.join(d, "root.pem"),
            "-subj", "/CN=%s %s" % (ROOT_NAME, secrets.token_hex(4)),
            "-addext", "basicConstraints=critical,CA:TRUE",
            "-addext", "keyUsage=critical,keyCertSign,cRLSign")
    openssl("x509", "-in", os.path.join(d, "root.pem"), "-outform", "DER", "-out", os.path.join(d, "PP_Root.cer"))


def make_cert(d, name, common_name, extensions):
    """Key (PKCS#1 PEM) and certificate signed by the root; returns their texts."""
    key, csr, pem, ext = (os.path.join(d, name + s) for s in (".key", ".csr", ".pem", ".ext"))
    openssl("genrsa", "-traditional", "-out", key, "2048")
    openssl("req", "-new", "-key", key, "-subj", "/CN=" + common_name, "-out", csr)
    with open(ext, "w") as f:
        f.write(extensions + "\n")
    openssl("x509", "-req", "-in", csr, "-CA", os.path.join(d, "root.pem"), "-CAkey", os.path.join(d, "root.key"),
            "-CAcreateserial", "-days", "825", "-sha256", "-extfile", ext, "-out", pem)
    os.remove(csr)
    os.remove(ext)
    with open(key) as k, open(pem) as c:
        return c.read(), k.read()


def make_keys():
    start = int(datetime.datetime.now(datetime.timezone.utc).replace(hour=0, minute=0, second=0, microsecond=0)
                .timestamp() * 1000) - 10 * DAY_MS
    keys = [{"start": start + i * KEY_DURATION_MS, "duration": KEY_DURATION_MS, "value": secrets.token_hex(16)}
            for i in range(4)]
    return {"current": keys[0], "next": keys[1], "futureKeys": keys[2:]}


def make_thing(d, name, lband, mqtt, paths, state="ACTIVE"):
    thing_id = str(uuid.uuid4())
    creds = {
        "SupportsLBand": lband,
        "SupportsMQTT": mqtt,
        "SubscriptionsTitle": "Point Perfect subscriptions",
        "Subscriptions": [{"description": p, "path": p} for p in paths],
        "rotatingKeyTitle": "SPARTN dynamic keys",
        "dynamicKeys": make_keys() if (lband or mqtt) else None,
    }
    if lband or mqtt:
        client_id = "pp-" + thing_id
        cert, key = make_cert(d, "thing-" + thing_id[:8], client_id, "extendedKeyUsage=clientAuth")
        creds.update({"ClientID": client_id, "Certificate": cert, "PrivateKey": key,
                      "brokerHost": APP_HOST, "brokerPort": MQTT_PORT})
    else:
        creds["ntripCredentials"] = {
            "Username": "ntrip-" + thing_id[:8], "Password": secrets.token_hex(6),
            "endPoint": APP_HOST, "httpPort": 2101, "httpsPort": 2102,
            "mountPoints": [{"path": "EU", "region": "eu", "displayName": "Europe"},
                            {"path": "NA", "region": "us", "displayName": "North America"},
                            {"path": "AU", "region": "au", "displayName": "Australia"}]}
    return {"id": thing_id, "name": name, "state": state, "creds": creds}


def make_account(d):
    make_root(d)
    make_cert(d, "server", "localhost", "subjectAltName=DNS:localhost,IP:127.0.0.1\nextendedKeyUsage=serverAuth")
    make_cert(d, "publisher", "pp-publisher", "extendedKeyUsage=clientAuth")

    def domain(name, things):
        return {"domainId": str(uuid.uuid4()), "domainName": name,
                "authKey": secrets.token_hex(10), "authSecret": secrets.token_hex(20), "things": things}

    account = {
        "email": "demo@example.com",
        "password": "pp-demo",
        "domains": [
            domain("North Farm", [
                make_thing(d, "Combine-07", True, True,
                           ["/pp/ip/eu", "/pp/ip/us", "/pp/Lb/eu", "/pp/Lb/us", FREQUENCY_TOPIC]),
                make_thing(d, "Sprayer-12", False, True, ["/pp/ip/eu", "/pp/ip/au"]),
            ]),
            domain("South Farm", [
                make_thing(d, "Tractor-03", True, False, [FREQUENCY_TOPIC]),
                make_thing(d, "Base-RTK", False, False, []),
                make_thing(d, "Old-Tractor", True, True, ["/pp/ip/eu", FREQUENCY_TOPIC], state="INACTIVE"),
            ]),
        ],
    }
    with open(os.path.join(d, "account.json"), "w") as f:
        json.dump(account, f, indent=2)


# ---- web API ------------------------------------------------------------------------------------

class ApiHandler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    account = None

    def do_POST(self):
        try:
            body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        except ValueError:
            return self.reply(400, {"error": "the body is not JSON"})
        path = self.path.rstrip("/")
        if path == "/auth/keys/all":
            if body.get("email") != self.account["email"] or body.get("password") != self.account["password"]:
                return self.reply(401, {"error": "wrong email or password"})
            keys = [{k: dom[k] for k in ("domainId", "domainName", "authKey", "authSecret")}
                    for dom in self.account["domains"]]
            return self.reply(200, {"keys": keys})

        dom = next((x for x in self.account["domains"] if x["authKey"] == self.headers.get("X-Auth-Key")
                    and x["authSecret"] == self.headers.get("X-Auth-Secret")), None)
        if dom is None:
            return self.reply(401, {"error": "wrong auth key or secret"})
        if path == "/thing/search":
            return self.reply(200, {"results": self.search(dom["things"], body)})
        if path == "/thing/pp/creds":
            wanted = body.get("deviceIds") or []
            creds = {"device:" + t["id"]: t["creds"] for t in dom["things"] if t["id"] in wanted}
            return self.reply(200, {CREDS_KEY: creds})
        return self.reply(404, {"error": "no such call"})

    @staticmethod
    def search(things, query):
        # The toolbox asks for every thing ("*"), by name ascending, from offset 0.
        found = list(things)
        for f in query.get("filters") or []:
            if f.get("filterField") == "STATE":
                found = [t for t in found if t["state"] == f.get("value")]
        found.sort(key=lambda t: t["name"])
        found = found[:int(query.get("count", 50))]
        return [{"givenName": t["name"], "entityId": "device:" + t["id"], "state": t["state"]} for t in found]

    def reply(self, code, obj):
        # Compact and without a trailing line end: the toolbox slices the reply by position.
        data = json.dumps(obj, separators=(",", ":")).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        print("pointperfect api: " + fmt % args, flush=True)


def start_api(d, account):
    ApiHandler.account = account
    server = http.server.ThreadingHTTPServer((LISTEN_HOST, API_PORT), ApiHandler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(d, "server.pem"), os.path.join(d, "server.key"))
    server.socket = context.wrap_socket(server.socket, server_side=True)
    threading.Thread(target=server.serve_forever, daemon=True).start()
    return server


# ---- broker and publisher ------------------------------------------------------------------------

def start_broker(d):
    conf = os.path.join(d, "mosquitto.conf")
    with open(conf, "w") as f:
        f.write("\n".join([
            "user " + getpass.getuser(),
            "persistence false",
            "log_dest stdout",
            "listener %d %s" % (MQTT_PORT, LISTEN_HOST),
            "cafile " + os.path.join(d, "root.pem"),
            "certfile " + os.path.join(d, "server.pem"),
            "keyfile " + os.path.join(d, "server.key"),
            "tls_version tlsv1.2",
            "require_certificate true",
            "use_identity_as_username true",
            ""]))
    broker = subprocess.Popen(["mosquitto", "-c", conf], stdout=open(os.path.join(d, "mosquitto.log"), "w"),
                              stderr=subprocess.STDOUT)
    for _ in range(100):
        try:
            socket.create_connection((LISTEN_HOST, MQTT_PORT), timeout=0.2).close()
            return broker
        except OSError:
            if broker.poll() is not None:
                break
            time.sleep(0.1)
    raise SystemExit("pointperfect: mosquitto did not start, see " + os.path.join(d, "mosquitto.log"))


def mqtt_packet(header, body):
    length = len(body)
    encoded = b""
    while True:
        digit = length % 128
        length //= 128
        encoded += bytes([digit | (0x80 if length else 0)])
        if not length:
            return bytes([header]) + encoded + body


def mqtt_string(text):
    data = text.encode()
    return struct.pack(">H", len(data)) + data


def connect_publisher(d):
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_CLIENT)
    context.load_verify_locations(os.path.join(d, "root.pem"))
    context.load_cert_chain(os.path.join(d, "publisher.pem"), os.path.join(d, "publisher.key"))
    sock = context.wrap_socket(socket.create_connection((LISTEN_HOST, MQTT_PORT)), server_hostname="localhost")
    # CONNECT, MQTT 3.1.1, clean session, keep alive off.
    sock.sendall(mqtt_packet(0x10, mqtt_string("MQTT") + bytes([4, 0x02, 0, 0]) + mqtt_string("pp-publisher")))
    connack = sock.recv(4)
    if len(connack) < 4 or connack[0] != 0x20 or connack[3] != 0:
        raise SystemExit("pointperfect: the broker refused the publisher: %r" % connack)
    return sock


def frequency_message():
    # Values in MHz; start of the next value in Unix milliseconds.
    change = int((time.time() + 30 * 24 * 3600) * 1000) // DAY_MS * DAY_MS
    return {"frequencies": {
        "us": {"current": {"value": 1556.29}},
        "eu": {"current": {"value": 1545.26}, "next": {"start": change, "value": 1545.27}},
        "au": {"current": {"value": 1539.8125}},
    }}


def publish(sock, topic, payload, retain=False):
    sock.sendall(mqtt_packet(0x31 if retain else 0x30, mqtt_string(topic) + payload))


def region_topics(account):
    topics = set()
    for dom in account["domains"]:
        for t in dom["things"]:
            for sub in t["creds"].get("Subscriptions") or []:
                if sub["path"].startswith(REGION_PREFIXES):
                    topics.add(sub["path"])
    return sorted(topics)


# ---- start --------------------------------------------------------------------------------------

def point_app_at_api():
    """Sets PointPerfectOptions.ApiAddress in the toolbox's settings file to this API."""
    folder = os.path.join(os.environ.get("XDG_CONFIG_HOME") or os.path.expanduser("~/.config"), "EvriMex")
    path = os.path.join(folder, "Settings.json")
    try:
        with open(path, encoding="utf-8-sig") as f:
            settings = json.load(f)
    except (OSError, ValueError):
        settings = {}
    settings.setdefault("Options", {}).setdefault("PointPerfectOptions", {})["ApiAddress"] = APP_HOST + "/"
    os.makedirs(folder, exist_ok=True)
    with open(path, "w") as f:
        json.dump(settings, f, indent=2)
    return path


def trust_root(d):
    """Adds the root to Mono's user certificate store. cert-sync makes the store hold exactly the
    bundle it is given, so the bundle is the certificates already there, less roots of earlier
    account folders, plus this root."""
    trusted = os.path.join(os.environ.get("XDG_CONFIG_HOME") or os.path.expanduser("~/.config"),
                           ".mono", "new-certs", "Trust")
    bundle = os.path.join(d, "trust-bundle.pem")
    with open(bundle, "w") as out:
        for name in sorted(os.listdir(trusted)) if os.path.isdir(trusted) else []:
            path = os.path.join(trusted, name)
            subject = subprocess.run(["openssl", "x509", "-noout", "-subject", "-in", path],
                                     capture_output=True, text=True).stdout
            if ROOT_NAME not in subject:
                with open(path) as f:
                    out.write(f.read().strip() + "\n")
        with open(os.path.join(d, "root.pem")) as f:
            out.write(f.read())
    subprocess.run(["cert-sync", "--quiet", "--user", bundle], check=True, stdin=subprocess.DEVNULL,
                   stdout=subprocess.DEVNULL)


def main():
    parser = argparse.ArgumentParser(description="Point Perfect web API and MQTT broker stand-ins.")
    parser.add_argument("--dir", default="/tmp/pointperfect", help="folder for certificates and the account file")
    parser.add_argument("--app-dir", default=".", help="folder the toolbox runs in (gets PP_Root.cer)")
    args = parser.parse_args()

    d = os.path.abspath(args.dir)
    os.makedirs(d, exist_ok=True)
    if not os.path.exists(os.path.join(d, "account.json")):
        make_account(d)
    with open(os.path.join(d, "account.json")) as f:
        account = json.load(f)

    trust_root(d)
    shutil.copy(os.path.join(d, "PP_Root.cer"), os.path.join(args.app_dir, "PP_Root.cer"))
    settings = point_app_at_api()

    broker = start_broker(d)
    signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))
    try:
        start_api(d, account)
        sock = connect_publisher(d)
        publish(sock, FREQUENCY_TOPIC, json.dumps(frequency_message()).encode(), retain=True)
        topics = region_topics(account)
        print("pointperfect: API on https://%s/, broker on %s:%d, account %s / %s, settings %s" %
              (APP_HOST, APP_HOST, MQTT_PORT, account["email"], account["password"], settings), flush=True)
        while True:
            for topic in topics:
                publish(sock, topic, os.urandom(random.randint(100, 600)))
            time.sleep(1)
    except (KeyboardInterrupt, SystemExit):
        pass
    finally:
        broker.terminate()
        broker.wait()


if __name__ == "__main__":
    main()
