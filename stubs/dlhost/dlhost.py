#!/usr/bin/env python3
"""Stand-in for the download host (dlHost) that homecust downloads from: the Home plugin, the
appearance sets, Audio Manager, the weather search lists and the preview page.

A small HTTP server on 127.0.0.1. homecust reaches it as an HTTP proxy (http_proxy), so each
request names the full URL; the server answers with the file of site/ that the URL's path names,
whatever the host, and 404 for any other path.

    python3 dlhost.py [port]      (default 8731)
"""
import http.server
import os
import posixpath
import sys
import urllib.parse

SITE = os.path.join(os.path.dirname(os.path.abspath(__file__)), "site")


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=SITE, **kwargs)

    def translate_path(self, path):
        # A proxy request names the whole URL; only its path picks the file.
        path = posixpath.normpath(urllib.parse.unquote(urllib.parse.urlsplit(path).path))
        return os.path.join(SITE, *[p for p in path.split("/") if p not in ("", ".", "..")])

    def list_directory(self, path):
        self.send_error(404)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
    http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
