#!/usr/bin/env python3
# Stand-in for the publisher's download page: a server on 127.0.0.1 that answers any page with the
# "Current version:" markup that UpdateApi reads. Usage: update-page.py VERSION [PORT]; WebClient reaches it as
# http_proxy=http://127.0.0.1:PORT (default 8765).
import http.server
import sys

VERSION = sys.argv[1]
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 8765


class Page(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        body = ("<html><body><p><span><strong>Current version:</strong> %s</span></p></body></html>" % VERSION).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(("127.0.0.1", PORT), Page).serve_forever()
