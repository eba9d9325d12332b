# Stand-in for the sign-in server, on 127.0.0.1: python3 signin_server.py PORT ID:PASSWORD ...
import http.server
import sys
import urllib.parse

port = int(sys.argv[1])
accounts = dict(account.split(":", 1) for account in sys.argv[2:])


class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        form = dict(urllib.parse.parse_qsl(self.rfile.read(int(self.headers["Content-Length"])).decode()))
        if form.get("id") in accounts and accounts[form["id"]] == form.get("password"):
            query = urllib.parse.urlencode({"id": form["id"], "fp1": form.get("fp1", "")})
            status, answer = 200, "http://127.0.0.1:%d/home?%s" % (port, query)
        else:
            status, answer = 401, "IDまたはパスワードが正しくありません。"
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.end_headers()
        self.wfile.write(answer.encode())


server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
print("listening on 127.0.0.1:%d" % port, file=sys.stderr)
server.serve_forever()
