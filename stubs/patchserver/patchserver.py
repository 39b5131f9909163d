#!/usr/bin/env python3
"""Stand-in for the patch server that the patch downloader's patch list address names.

An HTTP server on 127.0.0.1, used as the downloader's proxy (http_proxy): each GET for an
absolute address is answered with the file at the same path under the folder given on the
command line (the query string ignored, repeated slashes taken as one), and 404 otherwise.
Usage: python3 patchserver.py <folder> [port]
"""
import http.server
import os
import re
import sys
import urllib.parse


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = re.sub('/+', '/', urllib.parse.urlsplit(self.path).path)
        file = os.path.normpath(os.path.join(self.server.folder, urllib.parse.unquote(path).lstrip('/')))
        if not file.startswith(self.server.folder + os.sep) or not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    server = http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[2]) if len(sys.argv) > 2 else 8080), Handler)
    server.folder = os.path.abspath(sys.argv[1])
    print('Patch server stand-in on 127.0.0.1:%d serving %s' % (server.server_port, server.folder), flush=True)
    server.serve_forever()
