#!/usr/bin/env python3
"""Stand-in for the Evdeza CRM service and its accounts (sign-in) service.

A small HTTPS server on this machine, Python 3's standard library only, serving what the add-in
asks of the CRM: auth tokens, the licence check (a licence server: it always refuses), modules
and their fields, custom views and records, mail-merge templates and the merge's CSV. Its data
(users, organization, modules, records, views, templates) is read from data.json beside it and
kept in memory while it runs.

    python3 server.py [--port 8443] [--cert cert.pem --key key.pem]
"""
import argparse, csv, io, json, os, secrets, ssl, threading
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit, parse_qs
from xml.sax.saxutils import escape, quoteattr

HERE = os.path.dirname(os.path.abspath(__file__))
lock = threading.Lock()
data = json.load(open(os.path.join(HERE, "data.json"), encoding="utf-8"))
tokens = {}                     # live token -> user
csvs = {}                       # "<user id>_MM_CSV.csv" -> text
next_id = [9000]


def user_by(key, value):
    return next((u for u in data["users"] if u[key] == value), None)


def coded(name):
    """A field name with characters outside ASCII is sent as ';'-separated _#x codes."""
    return name if name.isascii() else "".join("_#x%04x;" % ord(c) for c in name)


def merge_name(display, field):
    return (display + "_" + field).replace(" ", "_")


def display(module):
    return data["modules"][module]["display"]


def record_name(module, record):
    return " ".join(record[f] for f in data["modules"][module]["name"])


def xml(root, body):
    return '<?xml version="1.0" encoding="UTF-8"?><%s>%s</%s>' % (root, body, root)


class Handler(BaseHTTPRequestHandler):
    def reply(self, text, status=200, kind="text/plain; charset=utf-8"):
        body = text if isinstance(text, bytes) else text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.handle_request(b"")

    def do_POST(self):
        self.handle_request(self.rfile.read(int(self.headers.get("Content-Length", 0))))

    def handle_request(self, body):
        url = urlsplit(self.path)
        self.args = {k: v[0] for k, v in parse_qs(url.query).items()}
        if not self.headers.get("Content-Type", "").startswith("multipart/"):
            self.args.update({k: v[0] for k, v in parse_qs(body.decode("utf-8")).items()})
        with lock:
            if url.path == "/apiauthtoken/nb/create":
                return self.reply(self.create_token())
            if url.path == "/apiauthtoken/delete":
                tokens.pop(self.args.get("AUTHTOKEN"), None)
                return self.reply("RESULT=TRUE")
            auth = self.headers.get("Authorization", "")
            self.user = tokens.get(auth[len("Evdeza-authtoken "):]) if auth.startswith("Evdeza-authtoken ") else None
            if self.user is None:
                return self.reply("INVALID_TICKET", 401)
            if url.path == "/crm/OfficePluginServlet.do":
                return self.servlet(self.args.get("olAction", ""))
            if url.path == "/crm/MailMerge.do" and self.args.get("action") == "attachFileFromWord":
                return self.reply(self.upload(body))
            if url.path == "/crm/MailMerge.do" and self.args.get("action") == "downloadForWord":
                template = next((t for ts in data["templates"].values() for t in ts if t["id"] == self.args.get("fileId")), None)
                return self.reply(template["text"].encode("utf-8"), kind="application/msword") if template else self.reply("NO_SUCH_FILE", 404)
            if url.path == "/crm/DownloadDataAction.do":
                name = self.args.get("fileName")
                return self.reply(csvs[name]) if name == self.user["id"] + "_MM_CSV.csv" and name in csvs else self.reply("NO_SUCH_FILE", 404)
            return self.reply("NOT_FOUND", 404)

    def create_token(self):
        user = user_by("email", self.args.get("EMAIL_ID"))
        cause = None
        if user is None:
            cause = "NO_SUCH_USER"
        elif user["password"] != self.args.get("PASSWORD"):
            cause = "INVALID_PASSWORD"
        elif user.get("web_login"):
            cause = "WEB_LOGIN_REQUIRED"
        elif sum(1 for u in tokens.values() if u is user) >= data["tokens_per_user"]:
            cause = "EXCEEDED_MAXIMUM_ALLOWED_AUTHTOKENS"
        if cause:
            return "#\nCAUSE=%s\nRESULT=FALSE\n" % cause
        token = secrets.token_hex(16)
        tokens[token] = user
        return json.dumps({"status": True, "token": token}, separators=(",", ":"))

    def servlet(self, action):
        modules = data["modules"]
        if action == "CHECK_LICENSE":
            # A licence server: the stand-in always refuses.
            return self.reply("LICENSE@#@NOT-ACTIVE@#@0")
        if action == "GETMODULES":
            body = "".join("<%s>%s</%s>" % (m, escape(v["display"]), m) for m, v in modules.items())
            return self.reply(xml("modules", body + "<Organization>Organization</Organization><Users>Users</Users>"))
        fields = {v["key"]: v["fields"] for v in modules.values()}
        fields.update(USER=list(self.user["fields"]), ORGANIZATION=list(data["organization"]))
        if action.startswith("GET") and action.endswith("FIELDS") and action[3:-6] in fields:
            return self.reply(xml("zohocrm", "".join("<COLUMNNAME>%s</COLUMNNAME>" % escape(coded(f)) for f in fields[action[3:-6]])))
        module = self.args.get("module") or self.args.get("cvmodule")
        if module not in modules:
            return self.reply("NO_SUCH_MODULE", 400)
        if action == "GET_TEMPLATES":
            return self.reply(xml("templates", "".join(
                "<template templateid=%s><templatename>%s</templatename>%s</template>" % (quoteattr(t["id"]), escape(t["name"]),
                    "<zfsfileid>%s</zfsfileid>" % escape(t["zfsfileid"]) if t.get("zfsfileid") else "") for t in data["templates"].get(module, []))))
        if action == "GET_CUSTOM_VIEWS":
            return self.reply(xml("customviews", "".join(
                "<CVItems cvid=%s><name>%s</name></CVItems>" % (quoteattr(v["cvid"]), escape(v["name"])) for v in modules[module]["views"])))
        if action == "GET_RECORDS":
            return self.reply(self.records(module))
        if action == "GET_CSV":
            return self.reply(self.make_csv(module))
        return self.reply("NO_SUCH_ACTION", 400)

    def records(self, module):
        spec = data["modules"][module]
        rows = spec["records"]
        search = self.args.get("searchString")
        if search:
            rows = [r for r in rows if search.lower() in record_name(module, r).lower()]
        else:
            view = next((v for v in spec["views"] if v["cvid"] == self.args.get("cvid")), None)
            if view is None:
                return xml("records", "")
            rows = [r for r in rows if all(r.get(k) == v for k, v in view.get("where", {}).items())]
        start = max(int(self.args.get("start_val", "1")), 1) - 1
        tag = spec["item"]
        value = "fullname" if tag in ("contactitems", "leaditems") else "accountname" if tag == "accountitems" else "potential_name"
        return xml("records", "".join("<%s entityid=%s><%s>%s</%s></%s>" % (tag, quoteattr(r["id"]), value, escape(record_name(module, r)), value, tag)
                                     for r in rows[start:start + 51]))

    def make_csv(self, module):
        spec = data["modules"][module]
        ids = [i for i in self.args.get("selectedRecords", "").split(";") if i]
        rows = [r for i in ids for r in spec["records"] if r["id"] == i]
        parts = [(spec["display"], spec["fields"], None), ("Users", list(self.user["fields"]), self.user["fields"]), ("Organization", list(data["organization"]), data["organization"])]
        out = io.StringIO()
        writer = csv.writer(out)
        writer.writerow([merge_name(d, f) for d, fs, _ in parts for f in fs])
        for r in rows:
            writer.writerow([(values if values is not None else r).get(f, "") for d, fs, values in parts for f in fs])
        csvs[self.user["id"] + "_MM_CSV.csv"] = out.getvalue()
        return "SUCCESS@#@" + self.user["id"]

    def upload(self, body):
        module = self.args.get("module")
        if module not in data["modules"]:
            return "crm.mailmerge.module.invalid"
        boundary = self.headers["Content-Type"].split("boundary=")[1].encode()
        part = body.split(b"--" + boundary)[1]
        header, _, content = part.partition(b"\r\n\r\n") if b"\r\n\r\n" in part else part.partition(b"\n\n")
        content = content[:-2] if content.endswith(b"\r\n") else content[:-1] if content.endswith(b"\n") else content
        name = self.args.get("filename")
        templates = data["templates"].setdefault(module, [])
        if any(t["name"] == name for t in templates):
            return "crm.mailmerge.file.exists"
        if sum(len(t["text"].encode("utf-8")) for ts in data["templates"].values() for t in ts) + len(content) > data["template_space"]:
            return "crm.mailmerge.total.exceed"
        next_id[0] += 1
        templates.append({"id": str(next_id[0]), "name": name, "description": self.args.get("MMDescription", ""), "text": content.decode("utf-8")})
        return "Success"

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8443)
    parser.add_argument("--cert", default=os.path.join(HERE, "cert.pem"))
    parser.add_argument("--key", default=os.path.join(HERE, "key.pem"))
    options = parser.parse_args()
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.minimum_version = ssl.TLSVersion.TLSv1_2
    context.load_cert_chain(options.cert, options.key)
    server = ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    print("CRM stand-in on https://localhost:%d/" % options.port, flush=True)
    server.serve_forever()
