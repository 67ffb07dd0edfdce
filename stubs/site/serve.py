#!/usr/bin/env python3
# Stand-in for the project's web site, which can't be reached from here. Serves the files under
# www/ (www/smoovepod/version is the version file the program reads), answering plain requests
# and proxy-style ones whose request line holds the absolute URL, so that
# http_proxy=http://127.0.0.1:PORT points the program at it.
import functools
import http.server
import os
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
root = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(Handler, directory=root)).serve_forever()
