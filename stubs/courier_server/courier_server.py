#!/usr/bin/env python3
# Local stand-in for the outside services (couriers, exchange rates, company registry, mail), for tests only; it calls no
# outside address. One program on 127.0.0.1 serves what the clients call (written from the clients):
#   FoxPost REST (FoxPost_API.cs: /api/parcel, /api/label/A6, pickup points apms_en.json),
#   DPD weblabel (DPDApi.cs: parcel_import, parcel_print, pickup_info, parcel_status, parcel_delete,
#   parcelshop_info), GLS MyGLS (GLS_RestClient.cs: ParcelService.svc/xml/PrintLabels),
#   MPL (MPL.cs, MPLAPI_test/MPL_Client.cs: oauth2/token, shipments, shipments/label, shipments/close),
#   Sprinter / Pick Pack Pont PUDO over SOAP (SprinterAPI.cs: RegisterParcelContainer; pickup points
#   terkep/data.json), the MNB exchange-rate ASMX service (hu.mnb.www: GetExchangeRates), the company
#   registry (Alaposztalyok/Ceg.cs: nemzeticegtar/lista, nemzeticegtar/cegadat/ID pages) and, on a second
#   port, an SMTP receiver (Alaposztalyok/Email/Email.cs) that stores each message as an .eml file.
# It stores parcels, hands out parcel numbers and label PDFs, reports status and pickup points, and
# answers rates and company data from its own tables. The database settings (cegadatok.foxpostapiurl, dpdurl,
# glsurl, mpl_api_url, sprinterurl, smtpszerver/smtpport) and the MNB app setting point the clients at
# 127.0.0.1; the hosts the code names outright are reached through this program as an HTTP proxy (CONNECT,
# or a proxied http:// request). A client that opens with TLS gets it: a self-signed certificate made with
# openssl at start for 127.0.0.1 and those hosts; its subject hash and path (PEM) are printed on the first line, for the caller to trust it,
# followed by the SMTP address. The mails received are kept in the folder "levelek" beside the certificate.
# Usage: python3 courier_server.py [PORT]   (default 8089)
import base64
import binascii
import json
import os
import socket
import socketserver
import ssl
import subprocess
import sys
import tempfile
import threading
import time
import uuid
import xml.etree.ElementTree as ET
from datetime import date, timedelta
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

_lock = threading.Lock()
_sorszam = [0]
# the parcels handed in, by parcel number: {"szallito", "allapot", "adatok"}
_csomagok = {}
# MPL OAuth tokens handed out: token -> expiry (unix seconds)
_tokenek = {}

# Pickup points of this stand-in (FoxPost automata, Pick Pack Pont shops, DPD parcel shops): parcels
# sent to a point not in the list are refused, and the location lists are made from it.
ATVETELI_PONTOK = [
    {"id": "1001", "nev": "Csomagpont Belváros", "irsz": "1051", "varos": "Budapest", "utca": "Október 6. utca 7.", "megye": "Budapest"},
    {"id": "1002", "nev": "Csomagpont Újbuda", "irsz": "1117", "varos": "Budapest", "utca": "Október huszonharmadika utca 8.", "megye": "Budapest"},
    {"id": "2001", "nev": "Csomagpont Debrecen", "irsz": "4025", "varos": "Debrecen", "utca": "Piac utca 20.", "megye": "Hajdú-Bihar"},
]
PONT_IDK = {p["id"] for p in ATVETELI_PONTOK}

# the hosts the clients name outright (reached through the proxy tunnel)
NEVESITETT_HOSZTOK = ["sandbox.api.posta.hu", "core.api.posta.hu", "cdn.foxpost.hu", "online.sprinter.hu",
                      "weblabel.dpd.hu", "www.mnb.hu"]

# Exchange rates of this stand-in (HUF for one unit) on its base day; each day after it moves by a
# fixed step, so a range of days gives a rate for each day.
ARFOLYAMOK = {"EUR": 390.50, "USD": 360.25, "GBP": 455.10, "CHF": 410.80, "CZK": 15.60, "RON": 78.40, "PLN": 90.15}
ARFOLYAM_ALAPNAP = date(2024, 1, 1)

# Companies of this stand-in's registry, found by name (part of it) or by tax number.
CEGEK = [
    {"id": "0109123456", "rovid": "Minta Kereskedelmi Kft.", "teljes": "Minta Kereskedelmi Korlátolt Felelősségű Társaság",
     "szekhely": "1051 Budapest, Október 6. utca 7.", "telephelyek": 2, "alapitas": 2004, "adoszam": "12345676-2-41",
     "fotevekenyseg": "4690 Vegyes termékkörű nagykereskedelem", "poz": ["Nyereséges az utolsó két évben"],
     "neg": ["Nincs negatív információ"], "jogosultak": "Kovács Anna ügyvezető (önálló)", "javaslat": "Üzletkötés javasolt."},
    {"id": "0909654321", "rovid": "Alföldi Szerviz Bt.", "teljes": "Alföldi Szerviz Betéti Társaság",
     "szekhely": "4025 Debrecen, Piac utca 20.", "telephelyek": 0, "alapitas": 1998, "adoszam": "87654323-1-09",
     "fotevekenyseg": "4520 Gépjárműjavítás, -karbantartás", "poz": ["Hosszú ideje működik"],
     "neg": ["Csökkenő árbevétel"], "jogosultak": "Nagy Péter beltag (önálló)", "javaslat": "Üzletkötés megfontolandó."},
]


def ceg_keres(szoveg):
    szoveg = szoveg.strip().lower()
    szamjegyek = "".join(c for c in szoveg if c.isdigit())
    if not szoveg:
        return []
    return [c for c in CEGEK if szoveg in c["rovid"].lower() or szoveg in c["teljes"].lower()
            or (len(szamjegyek) >= 8 and c["adoszam"].replace("-", "").startswith(szamjegyek[:8]))]


def ceg_lap(c):
    mezok = [("Rövidített név", c["rovid"]), ("Teljes név", c["teljes"]), ("Székhely", c["szekhely"]),
             ("Telephelyek száma", c["telephelyek"]), ("Alapítás éve", c["alapitas"]), ("Adószám", c["adoszam"]),
             ("Főtevékenység", c["fotevekenyseg"])]
    return ('<html><body><div class="adatlap"><dl>%s</dl><ul class="poz">%s</ul><ul class="neg">%s</ul>'
            '<div id="pluscont">Cégjegyzésre jogosult személyek: %s</div></div><div>%s</div></body></html>' % (
                "".join('<dt class="cim">%s</dt><dd class="ertek">%s</dd>' % (n, xml_szoveg(str(e))) for n, e in mezok),
                "".join("<li>%s</li>" % xml_szoveg(i) for i in c["poz"]), "".join("<li>%s</li>" % xml_szoveg(i) for i in c["neg"]),
                xml_szoveg(c["jogosultak"]), xml_szoveg(c["javaslat"])))


def kovetkezo(elotag):
    with _lock:
        _sorszam[0] += 1
        return "%s%08d" % (elotag, _sorszam[0])


def rogzit(szallito, szam, adatok):
    with _lock:
        _csomagok[szam] = {"szallito": szallito, "allapot": "Adatrögzítés", "adatok": adatok}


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


def arfolyam(deviza, nap):
    alap = ARFOLYAMOK.get(deviza.upper())
    if alap is None:
        return None
    return round(alap + 0.05 * (nap - ARFOLYAM_ALAPNAP).days, 2)


def xml_szoveg(szoveg):
    return szoveg.replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;")


def helyi(elem):
    """The element's name without its namespace."""
    return elem.tag.rsplit("}", 1)[-1]


def gyerek(elem, nev):
    for g in elem:
        if helyi(g) == nev:
            return g
    return None


def gyerek_szoveg(elem, nev):
    g = gyerek(elem, nev)
    return (g.text or "") if g is not None else ""


class Kezelo(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def _valasz(self, kod, tipus, test):
        self.send_response(kod)
        self.send_header("Content-Type", tipus)
        self.send_header("Content-Length", str(len(test)))
        self.end_headers()
        self.wfile.write(test)

    def _json(self, obj, kod=200):
        self._valasz(kod, "application/json", json.dumps(obj).encode("utf-8"))

    def _xml(self, szoveg, kod=200, tipus="text/xml; charset=utf-8"):
        self._valasz(kod, tipus, szoveg.encode("utf-8"))

    def _test(self):
        hossz = int(self.headers.get("Content-Length") or 0)
        return self.rfile.read(hossz)

    # A proxy tunnel to a host the code names outright: the tunnel is served here, over TLS.
    def do_CONNECT(self):
        self.send_response(200, "Connection established")
        self.end_headers()
        self.wfile.flush()
        self.close_connection = True
        try:
            tls = self.server.tls.wrap_socket(self.connection, server_side=True)
        except (ssl.SSLError, OSError) as hiba:
            sys.stderr.write("courier_server: TLS: %s\n" % hiba)
            return
        Kezelo(tls, self.client_address, self.server)

    def do_GET(self):
        url = urlparse(self.path)
        ut = url.path
        q = parse_qs(url.query)

        # Pickup points: FoxPost automata list and the Pick Pack Pont map data.
        if ut.endswith("/apms_en.json") or ut.endswith("/apms.json"):
            return self._json([{"place_id": int(p["id"]), "operator_id": p["id"], "name": p["nev"], "vapt": p["id"],
                                "group": "A", "address": "%s %s, %s" % (p["irsz"], p["varos"], p["utca"]),
                                "zip": p["irsz"], "city": p["varos"], "street": p["utca"], "findme": p["nev"],
                                "geolat": 47.5, "geolng": 19.05} for p in ATVETELI_PONTOK])
        if ut.endswith("/terkep/data.json"):
            return self._json([{"shopCode": p["id"], "county": p["megye"], "city": p["varos"], "lat": "47.5",
                                "lng": "19.05", "address": p["utca"], "shopName": p["nev"], "shopType": "PPP",
                                "zipCode": p["irsz"]} for p in ATVETELI_PONTOK])

        # MPL: shipment status and labels by tracking number.
        if ut.endswith("/shipments/label") or ut.endswith("/shipments"):
            if not self._mpl_token():
                return self._json({"error": "invalid_token"}, 401)
            szamok = q.get("trackingNumbers", [])
            if ut.endswith("/label"):
                return self._json([self._mpl_cimke(sz) for sz in szamok])
            valasz = []
            with _lock:
                talalt = [(sz, c) for sz, c in _csomagok.items() if c["szallito"] == "MPL"
                          and (not szamok or sz in szamok) and (not q.get("tag") or c["adatok"].get("tag") in q["tag"])]
            for sz, c in talalt:
                valasz.append({"trackingNumber": sz, "state": c["allapot"], "webshopId": c["adatok"].get("webshopId"),
                               "orderId": c["adatok"].get("orderId"), "tag": c["adatok"].get("tag")})
            return self._json(valasz)

        self._json({"error": "unknown path " + ut}, 404)

    def do_POST(self):
        test = self._test()
        url = urlparse(self.path)
        ut = url.path

        # FoxPost: parcel registration (JSON array in, {valid, parcels[]} out) and label PDF.
        if ut == "/api/parcel":
            if not self.headers.get("Authorization") or not self.headers.get("Api-key"):
                return self._json({"error": "unauthorized"}, 401)
            csomagok = json.loads(test.decode("utf-8") or "[]")
            ervenyes = True
            for c in csomagok:
                hibak = []
                if not c.get("recipientName"):
                    hibak.append({"field": "recipientName", "message": "REQUIRED"})
                if c.get("destination") and c["destination"] not in PONT_IDK:
                    hibak.append({"field": "destination", "message": "INVALID_APM"})
                if hibak:
                    ervenyes = False
                    c["errors"] = hibak
                else:
                    c["clFoxId"] = kovetkezo("CLFOX")
                    c["errors"] = None
                    rogzit("FoxPost", c["clFoxId"], c)
            return self._json({"valid": ervenyes, "parcels": csomagok})
        if ut.startswith("/api/label/"):
            azonositok = json.loads(test.decode("utf-8") or "[]")
            with _lock:
                ismeretlen = [a for a in azonositok if a not in _csomagok]
            if ismeretlen:
                return self._json({"error": "unknown parcel " + " ".join(ismeretlen)}, 404)
            return self._valasz(200, "application/pdf", cimke_pdf(" ".join(azonositok)))

        # Company registry: the search list (links to the company pages) and a company's page.
        if ut == "/nemzeticegtar/lista":
            nev = (parse_qs(test.decode("utf-8")).get("cname") or [""])[0]
            return self._valasz(200, "text/html; charset=utf-8", ("<html><body><ul>%s</ul></body></html>" % "".join(
                '<li><a href="/nemzeticegtar/cegadat/%s">%s</a></li>' % (c["id"], xml_szoveg(c["rovid"])) for c in ceg_keres(nev))).encode("utf-8"))
        if ut.startswith("/nemzeticegtar/cegadat/"):
            c = next((c for c in CEGEK if c["id"] == ut.rsplit("/", 1)[-1]), None)
            if c is None:
                return self._valasz(404, "text/html; charset=utf-8", "<html><body>Nincs ilyen cég</body></html>".encode("utf-8"))
            return self._valasz(200, "text/html; charset=utf-8", ceg_lap(c).encode("utf-8"))

        # DPD weblabel: form POST, JSON answer.
        if ut.endswith(".php"):
            return self._dpd(ut.rsplit("/", 1)[-1], parse_qs(test.decode("utf-8")))

        # GLS MyGLS: PrintLabels with a DataContract XML request.
        if ut.endswith("/PrintLabels"):
            return self._gls(test)

        # MPL: OAuth2 token, shipments, closing.
        if ut.endswith("/oauth2/token"):
            return self._mpl_token_kiadas(test)
        if ut.endswith("/shipments/close"):
            if not self._mpl_token():
                return self._json({"error": "invalid_token"}, 401)
            return self._mpl_zaras(json.loads(test.decode("utf-8") or "{}"))
        if ut.endswith("/shipments"):
            if not self._mpl_token():
                return self._json({"error": "invalid_token"}, 401)
            return self._mpl_feladas(json.loads(test.decode("utf-8") or "[]"))

        # SOAP: MNB exchange rates, Pick Pack Pont PUDO.
        soapaction = (self.headers.get("SOAPAction") or "").strip('"')
        if soapaction.endswith("/GetExchangeRates"):
            return self._mnb(test)
        if soapaction.endswith("/RegisterParcelContainer"):
            return self._pudo(test)

        self._json({"error": "unknown path " + ut}, 404)

    # ---- DPD ----
    def _dpd(self, muvelet, urlap):
        def mezo(nev):
            return (urlap.get(nev) or [""])[0]
        if muvelet == "parcel_status.php":
            szam = mezo("parcel_number")
            with _lock:
                c = _csomagok.get(szam)
            if c is None:
                return self._json({"errmsg": "Unknown parcel number: " + szam})
            return self._json({"parcel_status": c["allapot"]})
        if muvelet == "parcelshop_info.php":
            pontok = [p for p in ATVETELI_PONTOK if (not mezo("id") or p["id"] == mezo("id"))
                      and (not mezo("city") or p["varos"].lower() == mezo("city").lower())
                      and (not mezo("pcode") or p["irsz"] == mezo("pcode"))]
            return self._json({"status": "ok", "errmsg": "", "parcelshops": [
                {"parcelshop": {"id": p["id"], "company": p["nev"], "street": p["utca"], "city": p["varos"],
                                "pcode": p["irsz"]}} for p in pontok]})
        if not mezo("username") or not mezo("password"):
            return self._json({"status": "err", "errmsg": "Missing username or password", "errlog": "Missing username or password"})
        if muvelet == "parcel_import.php":
            hianyzo = [n for n in ("name1", "street", "city", "pcode") if not mezo(n)]
            if hianyzo:
                return self._json({"status": "err", "errmsg": "Missing field: " + ", ".join(hianyzo)})
            darab = int(mezo("num_of_parcel") or 1)
            szamok = [kovetkezo("1650") for _ in range(max(darab, 1))]
            adatok = {k: v[0] for k, v in urlap.items() if k != "password"}
            for sz in szamok:
                rogzit("DPD", sz, adatok)
            return self._json({"status": "ok", "errmsg": "", "pl_number": szamok})
        if muvelet == "parcel_print.php":
            szamok = [s for s in mezo("parcels").split("|") if s]
            with _lock:
                ismeretlen = [s for s in szamok if s not in _csomagok]
                for s in szamok:
                    if s in _csomagok:
                        _csomagok[s]["allapot"] = "Címke nyomtatva"
            if not szamok or ismeretlen:
                return self._json({"status": "err", "errmsg": "Unknown parcel number: " + " ".join(ismeretlen)})
            return self._valasz(200, "application/pdf", cimke_pdf(" ".join(szamok)))
        if muvelet == "parcel_delete.php":
            szamok = [s for s in mezo("parcels").split("|") if s]
            with _lock:
                torolt = [s for s in list(_csomagok) if _csomagok[s]["szallito"] == "DPD" and s in szamok]
                for s in torolt:
                    del _csomagok[s]
            if not torolt:
                return self._json({"status": "err", "errlog": "Nothing to delete"})
            return self._json({"status": "ok", "errlog": ""})
        if muvelet == "parcel_datasend.php":
            with _lock:
                kuldott = [c for c in _csomagok.values() if c["szallito"] == "DPD" and c["allapot"] != "Elküldve"]
                for c in kuldott:
                    c["allapot"] = "Elküldve"
            return self._json({"status": "ok", "errlog": "", "sent": len(kuldott)})
        if muvelet == "pickup_info.php":
            nap = date.today()
            return self._json({"status": "ok", "errmsg": "", "pickup_dates": [
                (nap + timedelta(days=i)).isoformat() for i in range(1, 8) if (nap + timedelta(days=i)).weekday() < 5]})
        return self._json({"status": "err", "errmsg": "unknown call " + muvelet})

    # ---- GLS ----
    def _gls(self, test):
        ns = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations"
        hibak = []
        szamok = []
        try:
            keres = ET.fromstring(test)
        except ET.ParseError as hiba:
            return self._xml(xml_szoveg(str(hiba)), 400)
        if not gyerek_szoveg(keres, "Username") or not gyerek_szoveg(keres, "Password"):
            hibak.append("Unauthorized: missing username or password")
        lista = gyerek(keres, "ParcelList")
        csomagok = list(lista) if lista is not None else []
        if not csomagok:
            hibak.append("ParcelList is empty")
        if not hibak:
            for p in csomagok:
                cim = gyerek(p, "DeliveryAddress")
                if cim is None or not gyerek_szoveg(cim, "ZipCode") or not gyerek_szoveg(cim, "City") or not gyerek_szoveg(cim, "Name"):
                    hibak.append("DeliveryAddress: name, city and zip code are required")
                    continue
                darab = int(gyerek_szoveg(p, "Count") or 1)
                adatok = {"ClientReference": gyerek_szoveg(p, "ClientReference"), "CODAmount": gyerek_szoveg(p, "CODAmount"),
                          "Name": gyerek_szoveg(cim, "Name"), "City": gyerek_szoveg(cim, "City")}
                for _ in range(max(darab, 1)):
                    with _lock:
                        _sorszam[0] += 1
                        szam = str(50000000000 + _sorszam[0])
                    rogzit("GLS", szam, adatok)
                    szamok.append(szam)
        valasz = '<PrintLabelsResponse xmlns="%s" xmlns:i="http://www.w3.org/2001/XMLSchema-instance">' % ns
        if szamok and not hibak:
            valasz += "<Labels>%s</Labels>" % base64.b64encode(cimke_pdf(" ".join(szamok))).decode("ascii")
        else:
            valasz += '<Labels i:nil="true"/>'
        valasz += "<PrintLabelsErrorList>%s</PrintLabelsErrorList>" % "".join(
            "<ErrorInfo><ErrorDescription>%s</ErrorDescription></ErrorInfo>" % xml_szoveg(h) for h in hibak)
        valasz += "<PrintLabelsInfoList>%s</PrintLabelsInfoList>" % "".join(
            "<PrintLabelsInfo><ParcelNumber>%s</ParcelNumber></PrintLabelsInfo>" % sz for sz in (szamok if not hibak else []))
        valasz += "</PrintLabelsResponse>"
        return self._xml(valasz, tipus="application/xml; charset=utf-8")

    # ---- MPL ----
    def _mpl_token_kiadas(self, test):
        urlap = parse_qs(test.decode("utf-8"))
        auth = self.headers.get("Authorization") or ""
        try:
            kulcs, titok = base64.b64decode(auth.split(" ", 1)[1]).decode("utf-8").split(":", 1)
        except (IndexError, ValueError):
            kulcs = titok = ""
        if not auth.startswith("Basic ") or not kulcs or not titok:
            return self._json({"error": "invalid_client"}, 401)
        if (urlap.get("grant_type") or [""])[0] != "client_credentials":
            return self._json({"error": "unsupported_grant_type"}, 400)
        token = uuid.uuid4().hex
        most = time.time()
        with _lock:
            _tokenek[token] = most + 1800
        return self._json({"access_token": token, "issued_at": int(most * 1000), "expires_in": 1800, "token_type": "Bearer"})

    def _mpl_token(self):
        auth = self.headers.get("Authorization") or ""
        if not auth.startswith("Bearer "):
            return False
        with _lock:
            lejar = _tokenek.get(auth[7:])
        return lejar is not None and lejar > time.time()

    def _mpl_cimke(self, szam):
        with _lock:
            c = _csomagok.get(szam)
        if c is None or c["szallito"] != "MPL":
            return {"trackingNumber": szam, "errors": [{"code": "NOT_FOUND", "text": "Ismeretlen küldemény: " + szam}]}
        return {"trackingNumber": szam, "label": base64.b64encode(cimke_pdf(szam)).decode("ascii")}

    def _mpl_feladas(self, keresek):
        eredmenyek = []
        for k in keresek:
            hibak = []
            felado = k.get("sender") or {}
            cimzett = k.get("recipient") or {}
            if not felado.get("agreement"):
                hibak.append({"code": "SENDER_AGREEMENT", "text": "Hiányzó megállapodáskód"})
            cim = cimzett.get("address") or {}
            if not cim.get("postCode") or not cim.get("city") or not cim.get("address"):
                hibak.append({"code": "RECIPIENT_ADDRESS", "text": "Hiányos címzett cím"})
            if not (cimzett.get("contact") or {}).get("name"):
                hibak.append({"code": "RECIPIENT_NAME", "text": "Hiányzó címzett név"})
            if not k.get("item"):
                hibak.append({"code": "ITEM", "text": "Nincs tétel"})
            if hibak:
                eredmenyek.append({"webshopId": k.get("webshopId"), "errors": hibak})
                continue
            szam = kovetkezo("JJH")
            tetelek = [szam] + [kovetkezo("JJH") for _ in k["item"][1:]]
            rogzit("MPL", szam, k)
            eredmenyek.append({"webshopId": k.get("webshopId"), "trackingNumber": szam,
                               "packageTrackingNumbers": tetelek, "dispatchId": None,
                               "label": base64.b64encode(cimke_pdf(" ".join(tetelek))).decode("ascii")})
        return self._json(eredmenyek)

    def _mpl_zaras(self, keres):
        szamok = keres.get("trackingNumbers") or []
        with _lock:
            ismeretlen = [s for s in szamok if s not in _csomagok]
            for s in szamok:
                if s in _csomagok:
                    _csomagok[s]["allapot"] = "Jegyzékzárva"
        if not szamok or ismeretlen:
            return self._json([{"errors": [{"code": "NOT_FOUND", "text": "Ismeretlen küldemény: " + " ".join(ismeretlen)}]}])
        return self._json([{"dispatchId": kovetkezo("D"), "manifest": base64.b64encode(cimke_pdf("Jegyzek " + " ".join(szamok))).decode("ascii")}])

    # ---- MNB ----
    def _mnb(self, test):
        torzs = ET.fromstring(test)
        kerdes = next((e for e in torzs.iter() if helyi(e) == "GetExchangeRates"), None)
        kezdo = date.fromisoformat(gyerek_szoveg(kerdes, "startDate"))
        veg = date.fromisoformat(gyerek_szoveg(kerdes, "endDate"))
        devizak = [d.strip() for d in gyerek_szoveg(kerdes, "currencyNames").split(",") if d.strip()]
        napok = ""
        nap = kezdo
        while nap <= veg:
            if nap.weekday() < 5:
                ertekek = "".join('<Rate unit="1" curr="%s">%s</Rate>' % (d, str(arfolyam(d, nap)).replace(".", ","))
                                  for d in devizak if arfolyam(d, nap) is not None)
                if ertekek:
                    napok = '<Day date="%s">%s</Day>' % (nap.isoformat(), ertekek) + napok
            nap += timedelta(days=1)
        eredmeny = "<MNBExchangeRates>%s</MNBExchangeRates>" % napok
        return self._xml('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
                         '<soap:Body><GetExchangeRatesResponse xmlns="http://www.mnb.hu/webservices/">'
                         "<GetExchangeRatesResult>%s</GetExchangeRatesResult></GetExchangeRatesResponse></soap:Body></soap:Envelope>"
                         % xml_szoveg(eredmeny))

    # ---- Pick Pack Pont PUDO ----
    def _pudo(self, test):
        torzs = ET.fromstring(test)
        keres = next((e for e in torzs.iter() if helyi(e) == "request"), None)
        tartaly = gyerek(keres, "ParcelContainer") if keres is not None else None
        eredmenyek = []
        fej = "PSR_OK"
        if keres is None or not gyerek_szoveg(keres, "PartnerCode") or not gyerek_szoveg(keres, "Token"):
            fej = "PSR_AUTH"
        for p in (list(tartaly) if tartaly is not None and fej == "PSR_OK" else []):
            vonalkod = gyerek_szoveg(p, "BarCode")
            hiba = ""
            if not vonalkod or not gyerek_szoveg(p, "CustomerName") or not gyerek_szoveg(p, "CustomerPostalCode"):
                hiba = "Hiányzó vonalkód, név vagy irányítószám"
            elif gyerek_szoveg(p, "ServiceType") == "Normal" and gyerek_szoveg(p, "DestinationLocationId") not in PONT_IDK:
                hiba = "Ismeretlen átvételi pont: " + gyerek_szoveg(p, "DestinationLocationId")
            with _lock:
                if vonalkod in _csomagok:
                    hiba = "A vonalkód már szerepel: " + vonalkod
            if hiba:
                eredmenyek.append({"ErrorCode": "PSR_ERROR", "ErrorMessageInternational": hiba, "OriginalBarCode": vonalkod})
                continue
            iranyszam = gyerek_szoveg(p, "CustomerPostalCode")[:2] + gyerek_szoveg(p, "DestinationLocationId")[-2:]
            uj = kovetkezo("PPP")
            rogzit("Sprinter", vonalkod, {"uj": uj, "nev": gyerek_szoveg(p, "CustomerName")})
            eredmenyek.append({"DirectionNumber": iranyszam, "DirectionNumberSender": "HD" + iranyszam,
                               "ErrorCode": "PSR_OK", "ErrorMessageInternational": "", "IsDelayedDelivery": "false",
                               "NewBarCode": uj, "OriginalBarCode": vonalkod, "ShipmentID": kovetkezo("S")})
        mezok = ["DirectionNumber", "DirectionNumberSender", "ErrorCode", "ErrorMessageInternational", "IsDelayedDelivery",
                 "NewBarCode", "NewDirectPackageBarCode", "OriginalBarCode", "OriginalDirectPackageBarCode", "ShipmentID"]
        eredmeny_xml = "".join("<b:ParcelResult>%s</b:ParcelResult>" % "".join(
            "<b:%s>%s</b:%s>" % (m, xml_szoveg(e[m]), m) for m in mezok if m in e) for e in eredmenyek)
        return self._xml('<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>'
                         '<RegisterParcelContainerResponse xmlns="http://tempuri.org/">'
                         '<RegisterParcelContainerResult xmlns:a="http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages" '
                         'xmlns:i="http://www.w3.org/2001/XMLSchema-instance">'
                         '<a:ErrorCode>%s</a:ErrorCode>'
                         '<a:ParcelResults xmlns:b="http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Classes">%s</a:ParcelResults>'
                         '</RegisterParcelContainerResult></RegisterParcelContainerResponse></s:Body></s:Envelope>'
                         % (fej, eredmeny_xml))

    def log_message(self, fmt, *args):
        sys.stderr.write("courier_server: " + (fmt % args) + "\n")


class SmtpKezelo(socketserver.StreamRequestHandler):
    """One SMTP session (RFC 5321, the commands System.Net.Mail sends): the message is stored as an .eml file."""

    def _sor(self, szoveg):
        self.wfile.write((szoveg + "\r\n").encode("ascii"))
        self.wfile.flush()

    def _olvas(self):
        return self.rfile.readline().decode("utf-8", "replace").rstrip("\r\n")

    def handle(self):
        felado, cimzettek = None, []
        self._sor("220 127.0.0.1 ESMTP courier_server")
        while True:
            sor = self._olvas()
            if not sor:
                return
            parancs = sor.split(" ", 1)[0].upper()
            ertek = sor[len(parancs):].strip()
            if parancs == "EHLO":
                self._sor("250-127.0.0.1")
                self._sor("250-AUTH PLAIN LOGIN")
                self._sor("250 8BITMIME")
            elif parancs == "HELO":
                self._sor("250 127.0.0.1")
            elif parancs == "AUTH":
                reszek = ertek.split()
                try:
                    if reszek[0].upper() == "PLAIN":
                        if len(reszek) < 2:
                            self._sor("334 ")
                            reszek.append(self._olvas())
                        _, nev, jelszo = base64.b64decode(reszek[1]).decode("utf-8").split("\0")
                    elif reszek[0].upper() == "LOGIN":
                        self._sor("334 VXNlcm5hbWU6")
                        nev = base64.b64decode(self._olvas()).decode("utf-8")
                        self._sor("334 UGFzc3dvcmQ6")
                        jelszo = base64.b64decode(self._olvas()).decode("utf-8")
                    else:
                        self._sor("504 Unrecognized authentication type")
                        continue
                except (IndexError, ValueError, binascii.Error):
                    self._sor("501 Syntax error in parameters")
                    continue
                self._sor("235 Authentication successful" if nev and jelszo else "535 Authentication credentials invalid")
            elif parancs == "MAIL" and ertek.upper().startswith("FROM:"):
                felado, cimzettek = ertek[5:].strip(), []
                self._sor("250 OK")
            elif parancs == "RCPT" and ertek.upper().startswith("TO:"):
                if felado is None:
                    self._sor("503 Bad sequence of commands")
                    continue
                cimzettek.append(ertek[3:].strip())
                self._sor("250 OK")
            elif parancs == "DATA":
                if not cimzettek:
                    self._sor("503 Bad sequence of commands")
                    continue
                self._sor("354 End data with <CR><LF>.<CR><LF>")
                level = []
                while True:
                    adat = self.rfile.readline()
                    if not adat or adat.rstrip(b"\r\n") == b".":
                        break
                    level.append(adat[1:] if adat.startswith(b"..") else adat)
                with _lock:
                    _sorszam[0] += 1
                    nev = os.path.join(self.server.mappa, "%06d.eml" % _sorszam[0])
                with open(nev + ".tmp", "wb") as f:
                    f.write(("X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n" % (felado, ", ".join(cimzettek))).encode("utf-8"))
                    f.write(b"".join(level))
                os.rename(nev + ".tmp", nev)
                felado, cimzettek = None, []
                self._sor("250 OK queued as " + os.path.basename(nev))
            elif parancs == "RSET":
                felado, cimzettek = None, []
                self._sor("250 OK")
            elif parancs == "NOOP":
                self._sor("250 OK")
            elif parancs == "QUIT":
                self._sor("221 Bye")
                return
            else:
                self._sor("502 Command not implemented")


class SmtpKiszolgalo(socketserver.ThreadingTCPServer):
    daemon_threads = True

    def __init__(self, cim, mappa):
        super().__init__(cim, SmtpKezelo)
        self.mappa = mappa
        os.makedirs(mappa, exist_ok=True)


class Kiszolgalo(ThreadingHTTPServer):
    daemon_threads = True

    def __init__(self, cim):
        super().__init__(cim, Kezelo)
        # self-signed certificate for the TLS clients (BasicHttpsBinding, the tunnelled hosts)
        mappa = tempfile.mkdtemp(prefix="courier_server")
        kulcs, tanusitvany = os.path.join(mappa, "kulcs.pem"), os.path.join(mappa, "tanusitvany.pem")
        nevek = ",".join(["IP:127.0.0.1", "DNS:localhost"] + ["DNS:" + h for h in NEVESITETT_HOSZTOK])
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-keyout", kulcs, "-out", tanusitvany,
                        "-days", "2", "-subj", "/CN=127.0.0.1", "-addext", "subjectAltName=" + nevek],
                       check=True, capture_output=True)
        self.tanusitvany = tanusitvany
        self.tanusitvany_hash = subprocess.run(["openssl", "x509", "-subject_hash", "-noout", "-in", tanusitvany],
                                               check=True, capture_output=True, text=True).stdout.strip()
        self.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        self.tls.load_cert_chain(tanusitvany, kulcs)
        os.remove(kulcs)

    def finish_request(self, request, client_address):
        # a client that opens with a TLS handshake record (0x16) gets TLS on the same port
        try:
            elso = request.recv(1, socket.MSG_PEEK)
        except OSError:
            return
        if elso == b"\x16":
            try:
                request = self.tls.wrap_socket(request, server_side=True)
            except (ssl.SSLError, OSError) as hiba:
                sys.stderr.write("courier_server: TLS: %s\n" % hiba)
                return
        Kezelo(request, client_address, self)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    kiszolgalo = Kiszolgalo(("127.0.0.1", port))
    smtp = SmtpKiszolgalo(("127.0.0.1", 0), os.path.join(os.path.dirname(kiszolgalo.tanusitvany), "levelek"))
    threading.Thread(target=smtp.serve_forever, daemon=True).start()
    print("listening on 127.0.0.1:%d certificate %s %s smtp 127.0.0.1:%d" % (port, kiszolgalo.tanusitvany_hash, kiszolgalo.tanusitvany,
                                                                          smtp.server_address[1]), flush=True)
    kiszolgalo.serve_forever()
