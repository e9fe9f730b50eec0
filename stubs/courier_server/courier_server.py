#!/usr/bin/env python3
# Local stand-in for the couriers' web services (FoxPost REST API, DPD weblabel), for tests only: the
# database settings (cegadatok.foxpostapiurl, dpdurl) point the clients at http://127.0.0.1:PORT.
# It answers in the shapes the clients read (FoxPost_API.cs, DPDApi.cs), numbering parcels in order and
# returning a one-page PDF as the label. It calls no outside address.
# Usage: python3 courier_server.py [PORT]   (default 8089)
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

_lock = threading.Lock()
_sorszam = [0]


def kovetkezo(elotag):
    with _lock:
        _sorszam[0] += 1
        return "%s%08d" % (elotag, _sorszam[0])


def cimke_pdf(szoveg):
    """A minimal one-page PDF with the parcel number as text."""
    stream = ("BT /F1 18 Tf 20 120 Td (%s) Tj ET" % szoveg).encode("latin-1")
    objs = [
        b"<< /Type /Catalog /Pages 2 0 R >>",
        b"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
        b"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 298 420] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
        b"<< /Length %d >>\nstream\n" % len(stream) + stream + b"\nendstream",
        b"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
    ]
    out = b"%PDF-1.4\n"
    offsets = []
    for i, o in enumerate(objs, 1):
        offsets.append(len(out))
        out += b"%d 0 obj\n" % i + o + b"\nendobj\n"
    xref = len(out)
    out += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objs) + 1)
    for off in offsets:
        out += b"%010d 00000 n \n" % off
    out += b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objs) + 1, xref)
    return out


class Kezelo(BaseHTTPRequestHandler):
    def _valasz(self, kod, tipus, test):
        self.send_response(kod)
        self.send_header("Content-Type", tipus)
        self.send_header("Content-Length", str(len(test)))
        self.end_headers()
        self.wfile.write(test)

    def _json(self, obj, kod=200):
        self._valasz(kod, "application/json", json.dumps(obj).encode("utf-8"))

    def do_POST(self):
        hossz = int(self.headers.get("Content-Length") or 0)
        test = self.rfile.read(hossz)
        ut = urlparse(self.path).path

        # FoxPost: parcel registration (JSON array in, {valid, parcels[]} out) and label PDF.
        if ut == "/api/parcel":
            if not self.headers.get("Authorization") or not self.headers.get("Api-key"):
                return self._json({"error": "unauthorized"}, 401)
            csomagok = json.loads(test.decode("utf-8") or "[]")
            for c in csomagok:
                c["clFoxId"] = kovetkezo("CLFOX")
                c["errors"] = None
            return self._json({"valid": True, "parcels": csomagok})
        if ut.startswith("/api/label/"):
            azonositok = json.loads(test.decode("utf-8") or "[]")
            return self._valasz(200, "application/pdf", cimke_pdf(" ".join(azonositok)))

        # DPD weblabel: form POST, JSON answer.
        if ut.endswith("/parcel_import.php"):
            urlap = parse_qs(test.decode("utf-8"))
            if not urlap.get("username") or not urlap.get("password"):
                return self._json({"status": "err", "errmsg": "Missing username or password"})
            darab = int((urlap.get("num_of_parcel") or ["1"])[0] or 1)
            return self._json({"status": "ok", "errmsg": "", "pl_number": [kovetkezo("1650") for _ in range(max(darab, 1))]})
        if ut.endswith("/parcel_print.php"):
            urlap = parse_qs(test.decode("utf-8"))
            return self._valasz(200, "application/pdf", cimke_pdf(" ".join(urlap.get("parcels", [""]))))
        if ut.endswith("/pickup_info.php"):
            return self._json({"status": "ok", "errmsg": "", "pickup_dates": []})

        self._json({"error": "unknown path " + ut}, 404)

    def log_message(self, fmt, *args):
        sys.stderr.write("courier_server: " + (fmt % args) + "\n")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    ThreadingHTTPServer(("127.0.0.1", port), Kezelo).serve_forever()
