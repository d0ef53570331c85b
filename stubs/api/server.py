"""Stand-in for the wallpaper API server that Form1 names, which cannot be had here.

It serves catalogue.json (categories, and pictures as [id, category id, image file, [tags]])
and the JPEG files beside it. The program reaches it through http_proxy, so requests arrive
with absolute URLs. Usage: python3 server.py PORT
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "catalogue.json"), encoding="utf-8") as f:
    CATALOGUE = json.load(f)
PICTURES = {str(p[0]): p for p in CATALOGUE["pictures"]}


def hot_tags():
    tags = {c["ID"]: [] for c in CATALOGUE["categories"]}
    for _, cid, _, words in CATALOGUE["pictures"]:
        for word in words:
            if {"QUERYWORD": word} not in tags[cid]:
                tags[cid].append({"QUERYWORD": word})
    return tags


def page(query, host):
    cid = query["category_id"][0]
    count = int(query["count"][0])
    start = int(query["start"][0])
    found = [p for p in CATALOGUE["pictures"]
             if p[1] == cid and ("qtag" not in query or query["qtag"][0] in p[3])]
    return {"array": [{"REMAIN_TAG": "http://%s/image/big/%s.jpg" % (host, p[0]),
                       "HD_IMAGE_URL": "http://%s/image/hd/%s.jpg" % (host, p[0])}
                      for p in found[(start - 1) * count:start * count]]}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.netloc or self.headers.get("Host", "")
        query = parse_qs(url.query)
        parts = url.path.strip("/").split("/")
        if url.path == "/category/list":
            body = page(query, host) if "category_id" in query else {"array": CATALOGUE["categories"]}
            self.send(json.dumps(body, ensure_ascii=False).encode("utf-8"), "application/json; charset=utf-8")
        elif url.path == "/category/hottags":
            self.send(json.dumps(hot_tags(), ensure_ascii=False).encode("utf-8"), "application/json; charset=utf-8")
        elif (len(parts) == 3 and parts[0] == "image" and parts[1] in ("big", "small", "picture", "hd")
              and parts[2].endswith(".jpg") and parts[2][:-4] in PICTURES):
            with open(os.path.join(HERE, PICTURES[parts[2][:-4]][2]), "rb") as f:
                self.send(f.read(), "image/jpeg")
        else:
            self.send_error(404)

    def send(self, body, content_type):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
