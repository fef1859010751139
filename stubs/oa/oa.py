# Stand-in for the company's OA web server (http://serverip/): the .asp pages the desktop program posts to, its sign-in and home page.
import html, json, os, sys, urllib.parse
from http.server import HTTPServer, BaseHTTPRequestHandler

DATA = os.environ.get("MIBEVEX_OA_DATA", "/tmp/mibevex-oa")
FTPROOT = os.environ.get("MIBEVEX_FTP_ROOT", "/tmp/mibevex-ftp")
HERE = os.path.dirname(os.path.abspath(__file__))
STATE = os.path.join(DATA, "state.json")


def load():
    if os.path.exists(STATE):
        with open(STATE, encoding="utf-8") as f:
            return json.load(f)
    return {"clients": [], "parts": [], "files": [], "btq": 0, "list": 0, "other": 1, "otherdate": ""}


def save(st):
    with open(STATE + ".tmp", "w", encoding="utf-8") as f:
        json.dump(st, f, ensure_ascii=False, indent=1)
    os.replace(STATE + ".tmp", STATE)


def users():
    # OS user name -> OA name, one "user<TAB or space>name" a line (data folder's copy, seeded from users.txt here).
    path = os.path.join(DATA, "users.txt")
    out = {}
    with open(path, encoding="utf-8") as f:
        for line in f:
            p = line.split(None, 1)
            if len(p) == 2 and not line.startswith("#"):
                out[p[0]] = p[1].strip()
    return out


def fields(body):
    # The program posts "a=b&c=d" unencoded (only spaces as %20) in its Encoding.Default: UTF-8 here, GBK on the old clients.
    out = {}
    for pair in body.split(b"&"):
        k, _, v = pair.partition(b"=")
        raw = urllib.parse.unquote_to_bytes(v)
        try:
            text = raw.decode("utf-8")
        except UnicodeDecodeError:
            text = raw.decode("gb18030", "replace")
        out[k.decode("ascii", "replace")] = text.strip()
    return out


def addclient(st, f):
    name = f.get("clientname", "")
    if name == "":
        return "客户名称为空！"
    if name not in st["clients"]:
        st["clients"].append(name)
    return "OK!"


def vbaddpart(st, f):
    if f.get("drawnum", "") == "" or f.get("oaname", "") == "":
        return "零件编码或上传人为空！"
    if f.get("client", "") not in st["clients"]:
        return "客户" + f.get("client", "") + "不存在！"
    keys = ("drawnum", "drawname", "cutlength", "material", "height", "area", "client", "oaname", "demo", "date", "drawpath")
    part = {k: f.get(k, "") for k in keys}
    # a part is known by its code and client: a second upload replaces the first
    st["parts"] = [p for p in st["parts"] if (p["drawnum"], p["client"]) != (part["drawnum"], part["client"])] + [part]
    return "OK!"


def addfile(st, f):
    if f.get("filename", "") == "" or f.get("oaname", "") == "":
        return "文件名或上传人为空！"
    rec = {k: f.get(k, "") for k in ("filename", "filepath", "oaname", "filedemo")}
    st["files"] = [r for r in st["files"] if r["filepath"] != rec["filepath"]] + [rec]
    return "OK!"


def btqnum(st, f, q):
    st["btq"] += 1
    return str(st["btq"])


def getlistnum(st, f, q):
    st["list"] += 1
    return str(st["list"])


def otherqnum(st, f, q):
    # para 1: the day's count (then one more); 2: the day the count belongs to;
    # 3: a new day's count starts (its first number was given as "-1"); 4: set the day to datestr.
    para = q.get("para", "1")
    if para == "2":
        return st["otherdate"]
    if para == "3":
        st["other"] = 1
        return str(st["other"])
    if para == "4":
        st["otherdate"] = q.get("datestr", "")
        return st["otherdate"]
    n = st["other"]
    st["other"] = n + 1
    return str(n)


def vblogin(st, f):
    return users().get(f.get("username", ""), "")


POSTS = {"/clientquery.asp": lambda st, f, q: "|".join(st["clients"]),
         "/addclient.asp": lambda st, f, q: addclient(st, f),
         "/vbaddpart.asp": lambda st, f, q: vbaddpart(st, f),
         "/addfile.asp": lambda st, f, q: addfile(st, f),
         "/btqnum.asp": btqnum, "/otherqnum.asp": otherqnum, "/getlistnum.asp": getlistnum,
         "/vblogin.asp": lambda st, f, q: vblogin(st, f)}


def home(st):
    e = html.escape
    rows = "".join("<tr><td>%s</td><td>%s</td><td>%s</td><td>%s</td><td>%s</td><td>%s</td></tr>" % (
        e(p["client"]), e(p["drawnum"]), e(p["drawname"]), e(p["material"]), e(p["oaname"]),
        '<a href="/%s">%s</a>' % (e(p["drawpath"]), e(p["drawpath"])) if p["drawpath"] else "") for p in st["parts"])
    files = "".join('<li><a href="/%s">%s</a> (%s)</li>' % (e(r["filepath"]), e(r["filename"]), e(r["oaname"])) for r in st["files"])
    return ("<html><head><meta charset=\"utf-8\"><title>OA</title></head><body><h1>OA</h1>"
            "<h2>客户</h2><p>%s</p><h2>工件</h2><table border=1><tr><th>客户</th><th>零件编码</th><th>名称</th>"
            "<th>材料</th><th>上传人</th><th>图纸</th></tr>%s</table><h2>资料</h2><ul>%s</ul>"
            "<p>BC %d / GN %d (%s) / 清单 %d</p></body></html>") % (
        e("、".join(st["clients"])), rows, files, st["btq"], st["other"], e(st["otherdate"]), st["list"])


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, text, ctype="text/plain; charset=utf-8"):
        body = text if isinstance(text, bytes) else text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        url = urllib.parse.urlsplit(self.path)
        page = POSTS.get(url.path.lower())
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if page is None:
            return self.answer(404, "没有这个页面")
        f = fields(body)
        if f.get("myvbclient") != "myvbclient":
            return self.answer(403, "非法请求")
        q = dict(urllib.parse.parse_qsl(url.query))
        st = load()
        text = page(st, f, q)
        save(st)
        self.answer(200, text)

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        path = urllib.parse.unquote(url.path)
        if path == "/":
            return self.answer(200, home(load()), "text/html; charset=utf-8")
        # /download/... are the files put on the FTP server at the same address
        full = os.path.realpath(os.path.join(FTPROOT, path.lstrip("/")))
        if path.startswith("/download/") and full.startswith(FTPROOT + "/download/") and os.path.isfile(full):
            with open(full, "rb") as fh:
                return self.answer(200, fh.read(), "application/octet-stream")
        self.answer(404, "没有这个页面")


if __name__ == "__main__":
    os.makedirs(DATA, exist_ok=True)
    if not os.path.exists(os.path.join(DATA, "users.txt")):
        with open(os.path.join(HERE, "users.txt"), encoding="utf-8") as src, open(os.path.join(DATA, "users.txt"), "w", encoding="utf-8") as dst:
            dst.write(src.read())
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 80
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
