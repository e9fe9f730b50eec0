#!/usr/bin/env python3
# Local stand-in for the tax authority's online-invoice service (interface v3, /invoiceService/v3/...),
# for tests and trial runs only; it calls no outside address. Written from the client (NAV/NAVOnlineExport.cs,
# NAVInvoiceExport30/ApiTypes.cs) and the public interface description of the v3 API. On 127.0.0.1 it does
# the work of each call the client makes:
#   tokenExchange          checks the user and the request signature, hands out a one-use exchange token
#                          (valid 5 minutes), AES-128-ECB encrypted with the user's exchange key;
#   manageInvoice          checks the signature over the invoice hashes and the token, takes the invoices,
#                          gives a transaction id;
#   queryTransactionStatus reports the processing result of each invoice of a transaction (DONE, or
#                          ABORTED with the business validation messages), with the invoice data as
#                          sent when returnOriginalRequest asks for it;
#   queryTaxpayer          answers from the taxpayers it holds (adatok.json beside this file).
# The technical users it lets in are in adatok.json too. The client names the host outright over https, so
# this program is reached as the process's HTTP proxy (CONNECT): the tunnel, or a client opening with TLS
# directly, gets TLS with a self-signed certificate made with openssl at start.
# Usage: python3 nav_server.py [PORT [DATAFILE]]   (PORT 0: any free port). When listening it prints one
# line: "PORT CERTIFICATE_PEM_PATH".
import base64
import hashlib
import json
import os
import secrets
import ssl
import subprocess
import sys
import tempfile
import threading
import time
import xml.etree.ElementTree as ET
from datetime import datetime, timedelta, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

API = "http://schemas.nav.gov.hu/OSA/3.0/api"
COMMON = "http://schemas.nav.gov.hu/NTCA/1.0/common"
BASE = "http://schemas.nav.gov.hu/OSA/3.0/base"
DATA = "http://schemas.nav.gov.hu/OSA/3.0/data"
TOKEN_ERVENYES = 300  # seconds

# ---------------------------------------------------------------- AES-128 (encryption only, FIPS-197)


def _xtime(a):
    a <<= 1
    return (a ^ 0x11B) if a & 0x100 else a


def _szoroz(a, b):
    r = 0
    while b:
        if b & 1:
            r ^= a
        a = _xtime(a)
        b >>= 1
    return r


def _sbox():
    inv = [0] * 256
    for a in range(1, 256):
        for b in range(1, 256):
            if _szoroz(a, b) == 1:
                inv[a] = b
                break
    box = []
    for x in inv:
        s = x
        for i in range(1, 5):
            s ^= ((x << i) | (x >> (8 - i))) & 0xFF
        box.append(s ^ 0x63)
    return box


SBOX = _sbox()


def _kulcsbovites(kulcs):
    w = [list(kulcs[i:i + 4]) for i in range(0, 16, 4)]
    rcon = 1
    for i in range(4, 44):
        t = list(w[i - 1])
        if i % 4 == 0:
            t = [SBOX[b] for b in t[1:] + t[:1]]
            t[0] ^= rcon
            rcon = _xtime(rcon)
        w.append([a ^ b for a, b in zip(w[i - 4], t)])
    return [sum(w[4 * r:4 * r + 4], []) for r in range(11)]


def _blokk(allapot, korkulcsok):
    s = [a ^ b for a, b in zip(allapot, korkulcsok[0])]
    for kor in range(1, 11):
        s = [SBOX[b] for b in s]
        s = [s[(r + 4 * ((c + r) % 4))] for c in range(4) for r in range(4)]
        if kor < 10:
            m = []
            for c in range(4):
                a = s[4 * c:4 * c + 4]
                m += [_xtime(a[0]) ^ _xtime(a[1]) ^ a[1] ^ a[2] ^ a[3],
                      a[0] ^ _xtime(a[1]) ^ _xtime(a[2]) ^ a[2] ^ a[3],
                      a[0] ^ a[1] ^ _xtime(a[2]) ^ _xtime(a[3]) ^ a[3],
                      _xtime(a[0]) ^ a[0] ^ a[1] ^ a[2] ^ _xtime(a[3])]
            s = [b & 0xFF for b in m]
        s = [a ^ b for a, b in zip(s, korkulcsok[kor])]
    return bytes(s)


def aes128_ecb_pkcs7(adat, kulcs):
    """Encrypts as the client's EncryptionHelper.decrypt reads: AES-128, ECB, PKCS7 padding."""
    if len(kulcs) != 16:
        raise ValueError("the exchange key must be 16 bytes")
    kk = _kulcsbovites(kulcs)
    p = 16 - len(adat) % 16
    adat = adat + bytes([p]) * p
    return b"".join(_blokk(adat[i:i + 16], kk) for i in range(0, len(adat), 16))

# ---------------------------------------------------------------- data held


_zar = threading.Lock()
_tokenek = {}        # token -> (login, expiry)
_tranzakciok = {}    # transaction id -> {"adoszam", "eredmenyek": [(index, status, [messages], base64 data)]}
_kuldott = {}        # (taxpayer, invoice number) -> transaction id of the accepted invoice
_keresek = set()     # request ids already seen, per login


class NavHiba(Exception):
    def __init__(self, kod, uzenet, http=400):
        Exception.__init__(self, uzenet)
        self.kod = kod
        self.uzenet = uzenet
        self.http = http


def sha512_hex(s):
    return hashlib.sha512(s.encode("utf-8")).hexdigest().upper()


def sha3_512_hex(s):
    return hashlib.sha3_512(s.encode("utf-8")).hexdigest().upper()


def _e(szulo, ns, nev):
    return szulo.find("{%s}%s" % (ns, nev))


def _t(szulo, ns, nev):
    e = _e(szulo, ns, nev) if szulo is not None else None
    return e.text.strip() if e is not None and e.text else ""

# ---------------------------------------------------------------- request checks


def fejlec_es_felhasznalo(gyoker, adatok, extra_alairas=""):
    """The header and user block of every request: the user, its password hash, the tax number, the
    timestamp, a fresh request id and the request signature SHA3-512(requestId + yyyyMMddHHmmss of the
    timestamp + signing key + extra), in upper case hex."""
    fejlec = _e(gyoker, COMMON, "header")
    user = _e(gyoker, COMMON, "user")
    if fejlec is None or user is None:
        raise NavHiba("INVALID_REQUEST", "Hiányzó fejléc vagy felhasználói blokk")
    rid = _t(fejlec, COMMON, "requestId")
    ido = _t(fejlec, COMMON, "timestamp")
    login = _t(user, COMMON, "login")
    felh = next((f for f in adatok["technikai_felhasznalok"] if f["login"] == login), None)
    jelszo = _e(user, COMMON, "passwordHash")
    if felh is None or jelszo is None or (jelszo.text or "").strip().upper() != sha512_hex(felh["jelszo"]):
        raise NavHiba("INVALID_SECURITY_USER", "Helytelen authentikációs adatok", 401)
    if _t(user, COMMON, "taxNumber") != felh["adoszam"]:
        raise NavHiba("NOT_REGISTERED_CUSTOMER", "A felhasználó nem ehhez az adószámhoz tartozik", 401)
    try:
        idopont = datetime.strptime(ido.replace(".000Z", "Z"), "%Y-%m-%dT%H:%M:%SZ").replace(tzinfo=timezone.utc)
    except ValueError:
        raise NavHiba("INVALID_REQUEST", "Érvénytelen időbélyeg: " + ido)
    if abs(datetime.now(timezone.utc) - idopont) > timedelta(days=1):
        raise NavHiba("INVALID_REQUEST", "Az időbélyeg kívül esik a megengedett tartományon")
    alairas = _e(user, COMMON, "requestSignature")
    vart = sha3_512_hex(rid + idopont.strftime("%Y%m%d%H%M%S") + felh["alairokulcs"] + extra_alairas)
    if alairas is None or (alairas.text or "").strip().upper() != vart:
        raise NavHiba("INVALID_REQUEST_SIGNATURE", "Helytelen kérés aláírás", 401)
    with _zar:
        if (login, rid) in _keresek:
            raise NavHiba("INVALID_REQUEST", "A kérésazonosító már használatban volt: " + rid)
        _keresek.add((login, rid))
    return felh

# ---------------------------------------------------------------- answers


def valasz(nev, funckod="OK", hibakod=None, uzenet=None):
    gyoker = ET.Element("{%s}%s" % (API, nev))
    fejlec = ET.SubElement(gyoker, "{%s}header" % COMMON)
    ET.SubElement(fejlec, "{%s}requestId" % COMMON).text = "RID" + secrets.token_hex(6).upper()
    ET.SubElement(fejlec, "{%s}timestamp" % COMMON).text = datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.000Z")
    ET.SubElement(fejlec, "{%s}requestVersion" % COMMON).text = "3.0"
    ET.SubElement(fejlec, "{%s}headerVersion" % COMMON).text = "1.0"
    eredmeny = ET.SubElement(gyoker, "{%s}result" % COMMON)
    ET.SubElement(eredmeny, "{%s}funcCode" % COMMON).text = funckod
    if hibakod:
        ET.SubElement(eredmeny, "{%s}errorCode" % COMMON).text = hibakod
    if uzenet:
        ET.SubElement(eredmeny, "{%s}message" % COMMON).text = uzenet
    szoftver = ET.SubElement(gyoker, "{%s}software" % API)
    for mezo, ertek in (("softwareId", "HU00000000NAVSTUB"), ("softwareName", "nav_server stand-in"),
                        ("softwareOperation", "ONLINE_SERVICE"), ("softwareMainVersion", "3.0"),
                        ("softwareDevName", "stand-in"), ("softwareDevContact", "stand-in@localhost"),
                        ("softwareDevCountryCode", "HU")):
        ET.SubElement(szoftver, "{%s}%s" % (API, mezo)).text = ertek
    return gyoker


def token_csere(gyoker, adatok):
    felh = fejlec_es_felhasznalo(gyoker, adatok)
    token = secrets.token_hex(24)
    most = time.time()
    with _zar:
        _tokenek[token] = (felh["login"], most + TOKEN_ERVENYES)
    v = valasz("TokenExchangeResponse")
    ET.SubElement(v, "{%s}encodedExchangeToken" % API).text = base64.b64encode(
        aes128_ecb_pkcs7(token.encode("ascii"), felh["cserekulcs"].encode("ascii"))).decode("ascii")
    ET.SubElement(v, "{%s}tokenValidityFrom" % API).text = datetime.fromtimestamp(most, timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.000Z")
    ET.SubElement(v, "{%s}tokenValidityTo" % API).text = datetime.fromtimestamp(most + TOKEN_ERVENYES, timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.000Z")
    return v


def szamla_ellenorzes(xml_bajtok, felh):
    """The business validation of one invoice: well-formed InvoiceData, the supplier is the user's
    taxpayer, the number was not accepted before, the lines add up to the summary (within 1 unit)."""
    try:
        sz = ET.fromstring(xml_bajtok)
    except ET.ParseError as hiba:
        return None, [("ERROR", "SCHEMA_VIOLATION", "A számla XML nem értelmezhető: %s" % hiba)]
    if sz.tag != "{%s}InvoiceData" % DATA:
        return None, [("ERROR", "SCHEMA_VIOLATION", "A gyökérelem nem InvoiceData")]
    szam = _t(sz, DATA, "invoiceNumber")
    uzenetek = []
    if not szam:
        uzenetek.append(("ERROR", "SCHEMA_VIOLATION", "Hiányzó számlaszám"))
    szamla = sz.find("{%s}invoiceMain/{%s}invoice" % (DATA, DATA))
    if szamla is None:
        return szam, uzenetek + [("ERROR", "SCHEMA_VIOLATION", "Hiányzó számla adatok")]
    elado = szamla.find("{%s}invoiceHead/{%s}supplierInfo/{%s}supplierTaxNumber" % (DATA, DATA, DATA))
    if elado is None or _t(elado, BASE, "taxpayerId") != felh["adoszam"]:
        uzenetek.append(("ERROR", "SUPPLIER_TAX_NUMBER_MISMATCH", "Az eladó adószáma nem egyezik a beküldőével"))
    with _zar:
        if szam and (felh["adoszam"], szam) in _kuldott:
            uzenetek.append(("ERROR", "INVOICE_NUMBER_NOT_UNIQUE", "A számlaszám már szerepel a rendszerben: " + szam))
    netto = 0.0
    for sor in szamla.findall("{%s}invoiceLines/{%s}line" % (DATA, DATA)):
        e = sor.find(".//{%s}lineNetAmount" % DATA)
        netto += float(e.text) if e is not None and e.text else 0.0
    osszes = szamla.find("{%s}invoiceSummary/{%s}summaryNormal/{%s}invoiceNetAmount" % (DATA, DATA, DATA))
    if osszes is not None and osszes.text and abs(float(osszes.text) - netto) > 1.0:
        uzenetek.append(("WARN", "INCORRECT_SUMMARY_CALCULATION", "A tételek nettó összege (%.2f) eltér az összesítőtől (%s)" % (netto, osszes.text)))
    return szam, uzenetek


def szamla_kezeles(gyoker, adatok):
    muveletek = gyoker.find("{%s}invoiceOperations" % API)
    if muveletek is None:
        raise NavHiba("INVALID_REQUEST", "Hiányzó invoiceOperations")
    lista = []
    for m in muveletek.findall("{%s}invoiceOperation" % API):
        lista.append((int(_t(m, API, "index") or "0"), _t(m, API, "invoiceOperation") or "CREATE", _t(m, API, "invoiceData")))
    if not lista or len(lista) > 100:
        raise NavHiba("INVALID_REQUEST", "Egy kérésben 1-100 számla küldhető")
    # the invoice hashes in index order: SHA3-512(operation + base64 invoice data), upper case
    osszeg = "".join(sha3_512_hex(muvelet + adat) for _, muvelet, adat in sorted(lista))
    felh = fejlec_es_felhasznalo(gyoker, adatok, osszeg)
    token = _t(gyoker, API, "exchangeToken")
    with _zar:
        tulaj = _tokenek.pop(token, None)
    if tulaj is None or tulaj[0] != felh["login"] or tulaj[1] < time.time():
        raise NavHiba("INVALID_EXCHANGE_TOKEN", "Érvénytelen vagy lejárt adatszolgáltatási token", 401)
    if _t(muveletek, API, "compressedContent") == "true":
        raise NavHiba("INVALID_REQUEST", "Tömörített tartalmat ez a szolgáltatás nem fogad")
    tid = secrets.token_hex(8).upper()
    eredmenyek = []
    for index, muvelet, adat in sorted(lista):
        try:
            xml_bajtok = base64.b64decode(adat, validate=True)
        except ValueError:
            eredmenyek.append((index, "ABORTED", [("ERROR", "SCHEMA_VIOLATION", "Hibás base64 számla adat")], adat))
            continue
        szam, uzenetek = szamla_ellenorzes(xml_bajtok, felh)
        hibas = any(u[0] == "ERROR" for u in uzenetek)
        if not hibas:
            with _zar:
                _kuldott[(felh["adoszam"], szam)] = tid
        eredmenyek.append((index, "ABORTED" if hibas else "DONE", uzenetek, adat))
    with _zar:
        _tranzakciok[tid] = {"adoszam": felh["adoszam"], "eredmenyek": eredmenyek}
    v = valasz("ManageInvoiceResponse")
    ET.SubElement(v, "{%s}transactionId" % API).text = tid
    return v


def tranzakcio_allapot(gyoker, adatok):
    felh = fejlec_es_felhasznalo(gyoker, adatok)
    tid = _t(gyoker, API, "transactionId")
    with _zar:
        tr = _tranzakciok.get(tid)
    v = valasz("QueryTransactionStatusResponse")
    # a transaction of another taxpayer, like an unknown one, gives no processing results
    if tr is None or tr["adoszam"] != felh["adoszam"]:
        return v
    lista = ET.SubElement(v, "{%s}processingResults" % API)
    eredeti = _t(gyoker, API, "returnOriginalRequest") in ("true", "1")
    for index, allapot, uzenetek, adat in tr["eredmenyek"]:
        e = ET.SubElement(lista, "{%s}processingResult" % API)
        ET.SubElement(e, "{%s}index" % API).text = str(index)
        ET.SubElement(e, "{%s}invoiceStatus" % API).text = allapot
        # schema faults are technical validation messages, the rest business ones (technical first)
        for kod, hibakod, uzenet in sorted(uzenetek, key=lambda m: m[1] != "SCHEMA_VIOLATION"):
            elem = "technicalValidationMessages" if hibakod == "SCHEMA_VIOLATION" else "businessValidationMessages"
            u = ET.SubElement(e, "{%s}%s" % (API, elem))
            ET.SubElement(u, "{%s}validationResultCode" % API).text = kod
            ET.SubElement(u, "{%s}validationErrorCode" % API).text = hibakod
            ET.SubElement(u, "{%s}message" % API).text = uzenet
        ET.SubElement(e, "{%s}compressedContentIndicator" % API).text = "false"
        if eredeti:
            ET.SubElement(e, "{%s}originalRequest" % API).text = adat
    return v


def adozo_lekerdezes(gyoker, adatok):
    fejlec_es_felhasznalo(gyoker, adatok)
    adoszam = _t(gyoker, API, "taxNumber")
    if len(adoszam) != 8 or not adoszam.isdigit():
        raise NavHiba("INVALID_REQUEST", "A lekérdezett adószám 8 számjegy: " + adoszam)
    adozo = next((a for a in adatok["adozok"] if a["adoszam"] == adoszam), None)
    v = valasz("QueryTaxpayerResponse")
    ET.SubElement(v, "{%s}taxpayerValidity" % API).text = "true" if adozo else "false"
    if adozo is None:
        return v
    d = ET.SubElement(v, "{%s}taxpayerData" % API)
    ET.SubElement(d, "{%s}taxpayerName" % API).text = adozo["nev"]
    ET.SubElement(d, "{%s}taxpayerShortName" % API).text = adozo["rovidnev"]
    tsz = ET.SubElement(d, "{%s}taxNumberDetail" % API)
    ET.SubElement(tsz, "{%s}taxpayerId" % BASE).text = adozo["adoszam"]
    ET.SubElement(tsz, "{%s}vatCode" % BASE).text = adozo["afakod"]
    ET.SubElement(tsz, "{%s}countyCode" % BASE).text = adozo["megyekod"]
    cimlista = ET.SubElement(d, "{%s}taxpayerAddressList" % API)
    for c in adozo["cimek"]:
        elem = ET.SubElement(cimlista, "{%s}taxpayerAddressItem" % API)
        ET.SubElement(elem, "{%s}taxpayerAddressType" % API).text = c["tipus"]
        cim = ET.SubElement(elem, "{%s}taxpayerAddress" % API)
        for mezo, kulcs in (("countryCode", None), ("postalCode", "iranyitoszam"), ("city", "varos"),
                            ("streetName", "kozterulet"), ("publicPlaceCategory", "jelleg"), ("number", "hazszam"),
                            ("building", "epulet"), ("staircase", "lepcsohaz"), ("floor", "emelet"), ("door", "ajto")):
            ertek = "HU" if kulcs is None else c.get(kulcs)
            if ertek:
                ET.SubElement(cim, "{%s}%s" % (BASE, mezo)).text = ertek
    return v


MUVELETEK = {
    "tokenExchange": ("TokenExchangeRequest", token_csere),
    "manageInvoice": ("ManageInvoiceRequest", szamla_kezeles),
    "queryTransactionStatus": ("QueryTransactionStatusRequest", tranzakcio_allapot),
    "queryTaxpayer": ("QueryTaxpayerRequest", adozo_lekerdezes),
}

# ---------------------------------------------------------------- HTTP, TLS, proxy tunnel


class Kezelo(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("nav_server: " + (fmt % args) + "\n")

    def kuld(self, kod, gyoker):
        ET.register_namespace("", API)
        ET.register_namespace("common", COMMON)
        ET.register_namespace("base", BASE)
        torzs = b'<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n' + ET.tostring(gyoker, encoding="utf-8", xml_declaration=False)
        self.send_response(kod)
        self.send_header("Content-Type", "application/xml;charset=UTF-8")
        self.send_header("Content-Length", str(len(torzs)))
        self.end_headers()
        self.wfile.write(torzs)

    def do_CONNECT(self):
        # the client names the host outright: the tunnel to it is served here, over TLS
        self.send_response(200, "Connection established")
        self.end_headers()
        self.wfile.flush()
        self.close_connection = True
        try:
            tls = self.server.tls.wrap_socket(self.connection, server_side=True)
        except (ssl.SSLError, OSError) as hiba:
            sys.stderr.write("nav_server: TLS: %s\n" % hiba)
            return
        try:
            Kezelo(tls, self.client_address, self.server)
        finally:
            tls.close()

    def do_POST(self):
        hossz = int(self.headers.get("Content-Length") or 0)
        torzs = self.rfile.read(hossz)
        ut = self.path
        if ut.startswith("http"):  # a plain proxy request carries the whole URL
            ut = "/" + ut.split("/", 3)[3]
        nev = ut.rstrip("/").rsplit("/", 1)[-1]
        if not ut.startswith("/invoiceService/v3/") or nev not in MUVELETEK:
            self.kuld(404, valasz("GeneralErrorResponse", "ERROR", "OPERATION_NOT_FOUND", "Ismeretlen művelet: " + ut))
            return
        gyokernev, muvelet = MUVELETEK[nev]
        try:
            try:
                gyoker = ET.fromstring(torzs)
            except ET.ParseError as hiba:
                raise NavHiba("INVALID_REQUEST", "A kérés XML nem értelmezhető: %s" % hiba)
            if gyoker.tag != "{%s}%s" % (API, gyokernev):
                raise NavHiba("INVALID_REQUEST", "A kérés gyökéreleme %s helyett %s" % (gyokernev, gyoker.tag))
            self.kuld(200, muvelet(gyoker, self.server.adatok))
        except NavHiba as h:
            self.kuld(h.http, valasz("GeneralErrorResponse", "ERROR", h.kod, h.uzenet))


class Kiszolgalo(ThreadingHTTPServer):
    daemon_threads = True

    def __init__(self, cim, adatok):
        ThreadingHTTPServer.__init__(self, cim, Kezelo)
        self.adatok = adatok
        mappa = tempfile.mkdtemp(prefix="nav_server_")
        self.tanusitvany = os.path.join(mappa, "tanusitvany.pem")
        kulcs = os.path.join(mappa, "kulcs.pem")
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-keyout", kulcs, "-out", self.tanusitvany,
                        "-days", "30", "-subj", "/CN=api.onlineszamla.nav.gov.hu",
                        "-addext", "subjectAltName=DNS:api.onlineszamla.nav.gov.hu,DNS:api-test.onlineszamla.nav.gov.hu,DNS:localhost,IP:127.0.0.1"],
                       check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
        self.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        self.tls.load_cert_chain(self.tanusitvany, kulcs)

    def get_request(self):
        kapcsolat, cim = self.socket.accept()
        try:
            # a client that opens with a TLS handshake record (0x16) gets TLS on the same port
            if kapcsolat.recv(1, 0x2) == b"\x16":  # MSG_PEEK
                kapcsolat = self.tls.wrap_socket(kapcsolat, server_side=True)
        except (ssl.SSLError, OSError) as hiba:
            sys.stderr.write("nav_server: TLS: %s\n" % hiba)
        return kapcsolat, cim


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8090
    fajl = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "adatok.json")
    with open(fajl, encoding="utf-8") as f:
        adatok = json.load(f)
    kiszolgalo = Kiszolgalo(("127.0.0.1", port), adatok)
    print("%d %s" % (kiszolgalo.server_address[1], kiszolgalo.tanusitvany), flush=True)
    kiszolgalo.serve_forever()


if __name__ == "__main__":
    main()
