#!/usr/bin/env python3
"""Stand-in for the two web services the program asks, which cannot be reached here: the public
CPV code search (searchJson, answered from a short local list, in ISO-8859-2 as the program reads
it) and the update server (the version text and the new version's file). It listens on 127.0.0.1
as an HTTP proxy, so the program reaches it through the standard proxy setting:
    python3 stubs/uslugi.py --port 8099 --wersja 4.2.118 &
    http_proxy=http://127.0.0.1:8099 mono src/bin/Debug/net48/Bravafen.exe
--wersja is the version the update server offers (default: the program's own, 4.2.117)."""
import argparse, json, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

KODY = [
    ("03212100-1", "Ziemniaki", None), ("03221112-4", "Marchew", None), ("03221113-1", "Cebula", None),
    ("03222321-9", "Jabłka", None), ("03142500-3", "Jaja", None), ("15511000-3", "Mleko", None),
    ("15512000-0", "Śmietana", None), ("15530000-2", "Masło", None), ("15544000-3", "Ser twarogowy", None),
    ("15811100-7", "Chleb", None), ("15850000-1", "Makarony", None), ("15112130-6", "Kurczęta", "mięso drobiowe świeże"),
    ("15131130-5", "Kiełbasa", None), ("15831000-2", "Cukier", None), ("15331170-9", "Warzywa mrożone", None),
]


class Usluga(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        if url.path.endswith("/cpv/searchJson"):
            szukane = urllib.parse.parse_qs(url.query).get("query", [""])[0].lower()
            wynik = [{"id": i, "code": k, "description": d, "additional_info": a}
                     for i, (k, d, a) in enumerate(KODY, 1) if szukane and szukane in d.lower()]
            self.odpowiedz(json.dumps(wynik, ensure_ascii=False, separators=(",", ":")).encode("iso-8859-2"), "application/json")
        elif url.path.endswith("/ObWersja.txt"):
            self.odpowiedz(self.server.wersja.encode("ascii"), "text/plain")
        elif url.path.endswith("/BravafenNW.exe"):
            self.odpowiedz(("Bravafen " + self.server.wersja + "\n").encode("ascii") * 4096, "application/octet-stream")
        else:
            self.send_error(404)

    def odpowiedz(self, dane, typ):
        self.send_response(200)
        self.send_header("Content-Type", typ)
        self.send_header("Content-Length", str(len(dane)))
        self.end_headers()
        self.wfile.write(dane)


if __name__ == "__main__":
    a = argparse.ArgumentParser()
    a.add_argument("--port", type=int, default=8099)
    a.add_argument("--wersja", default="4.2.117")
    arg = a.parse_args()
    serwer = ThreadingHTTPServer(("127.0.0.1", arg.port), Usluga)
    serwer.wersja = arg.wersja
    serwer.serve_forever()
