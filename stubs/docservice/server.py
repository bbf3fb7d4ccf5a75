#!/usr/bin/env python3
# Stand-in for the document editing service that DocEditor.aspx opens files in (setting
# DocServiceUrl; start.sh starts this on 127.0.0.1:PORT+1500 and sets EVBERA_DOCSERVICE_URL).
# GET /api.js serves the editor script; POST /save (from that script: key, callbackUrl, user,
# text) keeps the text, serves it at /cache/N and posts the callback as the service does:
# {"key", "status": 2 (ready to save), "url": that address, "users": [user id]}.
import json
import sys
import urllib.request
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from pathlib import Path

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 9580
API = Path(__file__).with_name("api.js").read_bytes()
cache = []


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body, content_type):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Access-Control-Allow-Origin", "*")
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if self.path.split("?")[0] == "/api.js":
            self.reply(200, API, "application/javascript")
        elif self.path.startswith("/cache/") and self.path[7:].isdigit() and int(self.path[7:]) < len(cache):
            self.reply(200, cache[int(self.path[7:])], "application/octet-stream")
        else:
            self.reply(404, b"not found", "text/plain")

    def do_POST(self):
        if self.path != "/save":
            return self.reply(404, b"not found", "text/plain")
        data = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        cache.append(data["text"].encode("utf-8"))
        url = "http://127.0.0.1:%d/cache/%d" % (PORT, len(cache) - 1)
        callback = json.dumps({"key": data["key"], "status": 2, "url": url, "users": [data.get("user")]}).encode("utf-8")
        request = urllib.request.Request(data["callbackUrl"], callback, {"Content-Type": "application/json"})
        with urllib.request.urlopen(request) as response:
            self.reply(200, response.read(), "application/json")

    def log_message(self, format, *args):
        sys.stderr.write("docservice: " + format % args + "\n")


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
