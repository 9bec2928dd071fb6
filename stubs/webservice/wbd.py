#!/usr/bin/env python3
# Stand-in for the upload web service that ValbeRa.localhost.wbd talks to (SOAP 1.1, namespace http://tempuri.org/):
# VerbindungsTest, IsFileOK and AppendChunk; the files sent are stored below FOLDER (backslashes become subfolders).
# Start: python3 wbd.py [ADDRESS [PORT [FOLDER [USER PASSWORD]]]]  (default 127.0.0.1 8080 files; with USER only
# HTTP Basic USER:PASSWORD is let in). The editor's Web Service URL is then http://ADDRESS:PORT/wbd.asmx
import base64, datetime, os, sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

arg = sys.argv[1:] + ['127.0.0.1', '8080', 'files'][len(sys.argv) - 1:]
LOGIN = 'Basic ' + base64.b64encode((arg[3] + ':' + arg[4]).encode()).decode() if len(arg) > 4 else None


def pfad(name):
    return os.path.join(arg[2], *name.split('\\'))


def zeit(wert):
    return datetime.datetime.fromisoformat(wert.replace('Z', '+00:00')).timestamp()


def verbindungstest(p):
    return 'true'


def isfileok(p):
    datei = pfad(p['name'])
    ok = os.path.isfile(datei) and os.path.getsize(datei) == int(p['length']) and abs(os.path.getmtime(datei) - zeit(p['lastWriteTime'])) < 1
    return 'true' if ok else 'false'


def appendchunk(p):
    datei = pfad(p['name'])
    os.makedirs(os.path.dirname(datei), exist_ok=True)
    offset = int(p['offset'])
    with open(datei, 'r+b' if offset and os.path.exists(datei) else 'wb') as f:
        f.seek(offset)
        f.write(base64.b64decode(p.get('chunk') or ''))
    os.utime(datei, (zeit(p['lastWriteTime']),) * 2)


class Dienst(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def antworte(self, status, text, kopf=()):
        daten = text.encode()
        self.send_response(status)
        for k in kopf:
            self.send_header(*k)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(daten)))
        self.end_headers()
        self.wfile.write(daten)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        if LOGIN and self.headers.get('Authorization') != LOGIN:
            return self.antworte(401, '', [('WWW-Authenticate', 'Basic realm="wbd"')])
        op = ET.fromstring(body).find('{http://schemas.xmlsoap.org/soap/envelope/}Body')[0]
        name = op.tag.split('}')[1]
        ergebnis = globals()[name.lower()]({k.tag.split('}')[1]: k.text for k in op})
        inhalt = '' if ergebnis is None else '<%sResult>%s</%sResult>' % (name, ergebnis, name)
        self.antworte(200, '<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
                      '<soap:Body><%sResponse xmlns="http://tempuri.org/">%s</%sResponse></soap:Body></soap:Envelope>' % (name, inhalt, name))


ThreadingHTTPServer((arg[0], int(arg[1])), Dienst).serve_forever()
