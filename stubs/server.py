#!/usr/bin/env python3
"""Stand-in for the radio directory on the net, which can't be had here.

A small HTTP server on 127.0.0.1 that the program reaches as its proxy (http_proxy), so every
request comes with an absolute URL and is answered by its path, whatever the host: the file of that
path under www/, its name matched without regard to case, or 404. Any *.php page answers 200 with
nothing. Each request is logged on stderr.

Usage: server.py PORT   (0 takes a free port); the port it listens on is printed on stdout.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

WWW = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")


def find(path):
    """The file under www/ for a URL path, each part matched without regard to case; else None."""
    here = WWW
    for part in filter(None, path.split("/")):
        names = {name.lower(): name for name in os.listdir(here)} if os.path.isdir(here) else {}
        if part.lower() not in names:
            return None
        here = os.path.join(here, names[part.lower()])
    return here if os.path.isfile(here) else None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = unquote(urlsplit(self.path).path)
        if path.endswith(".php"):
            body = b""
        else:
            name = find(path)
            if name is None:
                self.send_error(404)
                return
            with open(name, "rb") as f:
                body = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
