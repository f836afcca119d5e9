"""Stand-in for the maker's licence and update server, which cannot be reached from here.

It serves Links.xml (built from products.json beside this file: each product's links for every
version in its link_versions), a small page for each link, and the SOAP operations the program
calls; GetCurrentVersion answers the product's version. Being a licence server stand-in it refuses every
licence key (ActivateLicense, GetLicenseType, CompleteActivation) and has no licence files.

Start: python3 stubs/licence_server.py PORT   (binds 127.0.0.1; stop it by its process id)
"""
import html
import json
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import quote
from xml.sax.saxutils import escape

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "products.json")
NS = "http://drarezo.com/"


def load_data():
    with open(DATA) as f:
        return json.load(f)


def link(name, url):
    return "<link><name>%s</name><url>%s</url></link>" % (escape(name), escape(url))


def links_xml(base):
    data = load_data()
    out = ["<root><settings><links>",
           link("Activation", base + "/SoftwareServices.asmx"),
           link("License", base + "/licenses/"),
           "</links></settings>"]
    for product in data["products"]:
        for version in product["link_versions"]:
            for kind in product["types"]:
                out.append("<product><name>%s</name><version>%s</version><type>%s</type><links>"
                           % (escape(product["name"]), escape(version), escape(kind)))
                for name in data["links"]:
                    out.append(link(name, "%s/pages/%s/%s" % (base, kind, quote(name))))
                out.append("</links></product>")
    out.append("</root>")
    return "".join(out)


def response(status, message, key=""):
    return "<response><status>%s</status><message>%s</message><key>%s</key></response>" % (
        status, escape(message), escape(key))


def param(body, name):
    found = re.search(r"<(?:\w+:)?%s(?:\s[^>]*)?>(.*?)</(?:\w+:)?%s>" % (name, name), body, re.S)
    return html.unescape(found.group(1)) if found else ""


def soap_result(op, body):
    if op == "GetCurrentVersion":
        product = param(body, "productName")
        for p in load_data()["products"]:
            if p["name"] == product:
                return response("success", "Current version", p["version"])
        return response("failure", "Unknown product: " + product)
    if op in ("ActivateLicense", "GetLicenseType", "CompleteActivation"):
        key = param(body, "licenseKey") or param(body, "key")
        return response("failure", "License key %s is refused by this server" % key)
    return None


class Handler(BaseHTTPRequestHandler):
    def send(self, code, text, ctype="text/xml; charset=utf-8"):
        data = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def base(self):
        return "http://%s:%d" % self.server.server_address[:2]

    def do_GET(self):
        if self.path == "/Links.xml":
            self.send(200, links_xml(self.base()))
        elif self.path.startswith("/pages/"):
            title = html.escape(self.path)
            self.send(200, "<html><body><h1>%s</h1></body></html>" % title, "text/html")
        else:
            self.send(404, "Not found", "text/plain")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        op = self.headers.get("SOAPAction", "").strip('"').replace(NS, "")
        result = soap_result(op, body)
        if result is None:
            self.send(500, "Unknown operation", "text/plain")
            return
        self.send(200, '<?xml version="1.0" encoding="utf-8"?>'
                  '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                  '<%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse>'
                  '</soap:Body></soap:Envelope>' % (op, NS, op, escape(result), op, op))

    def log_message(self, fmt, *args):
        sys.stderr.write("licence_server: " + fmt % args + "\n")


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("licence_server: listening on port %d, pid %d" % (server.server_address[1], os.getpid()), flush=True)
    server.serve_forever()
