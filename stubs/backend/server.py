#!/usr/bin/env python3
"""Stand-in for the sign-in service and the backend API that BackendClient and
SpaceOsAuthentication call, on one HTTPS port; it answers each name by its Host header.

- web.cloud.service.example, the login page: GET /v1/login?challenge=C&source=S redirects to
  S://callback?code=<new code>, as the real page does once the person has signed in (the person is
  this stand-in's own test user), and keeps C for that code.
- auth.v1.cloud.service.example: POST /oauth2/token. grant_type=authorization_code takes a code
  that it issued only when base64url(SHA-256(code_verifier)) equals that code's challenge;
  grant_type=refresh_token takes a refresh token that it issued. Both answer access_token,
  refresh_token and id_token as JWTs whose aud is the client_id sent; anything else gets 400.
- api.cloud.service.example: POST /api/v3/reports/feedback and POST /api/v3/sw/versions/latest/get
  with a Bearer access token that it issued and that has not expired (else 401), and PUT
  /uploads/<id>/<name> on an attachment URL that it gave (else 404).
- www.google.com: GET answers 200 (the feedback form's connectivity probe).

What it keeps (feedback/<id>.json, uploads/<id>/<name>) goes to the --kept folder.
"""
import argparse, base64, hashlib, hmac, json, os, re, secrets, ssl, time, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

LOGIN, AUTH, API, PROBE = "web.cloud.service.example", "auth.v1.cloud.service.example", "api.cloud.service.example", "www.google.com"
USER = {"name": "Test User", "given_name": "Test", "family_name": "User", "email": "test.user@service.example",
        "https://www.melvodex.com/claims/id": "test-user-0001"}
SECRET = secrets.token_bytes(32)
challenges, refresh_tokens, access_tokens, uploads = {}, set(), {}, set()


def b64url(data):
    return base64.urlsafe_b64encode(data).rstrip(b"=").decode()


def jwt(claims):
    signing_input = b64url(json.dumps({"alg": "HS256", "typ": "JWT"}).encode()) + "." + b64url(json.dumps(claims).encode())
    return signing_input + "." + b64url(hmac.new(SECRET, signing_input.encode(), hashlib.sha256).digest())


def new_tokens(client_id):
    exp = int(time.time()) + options.token_lifetime
    claims = dict(USER, aud=client_id, exp=exp, iat=int(time.time()), jti=secrets.token_hex(8))
    access, refresh = jwt(dict(claims, token_use="access")), jwt(dict(claims, token_use="refresh"))
    access_tokens[access] = exp
    refresh_tokens.add(refresh)
    return {"access_token": access, "refresh_token": refresh, "id_token": jwt(dict(claims, token_use="id")),
            "token_type": "Bearer", "expires_in": options.token_lifetime}


def version(text):
    return tuple(int(part) for part in text.split("."))


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body=None, headers=()):
        data = json.dumps(body).encode() if body is not None else b""
        self.send_response(status)
        for name, value in headers:
            self.send_header(name, value)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def signed_in(self):
        token = (self.headers.get("Authorization") or "").removeprefix("Bearer ")
        return access_tokens.get(token, 0) > time.time()

    def do_GET(self):
        host, url = self.headers.get("Host", "").split(":")[0], urllib.parse.urlsplit(self.path)
        query = dict(urllib.parse.parse_qsl(url.query))
        if host == LOGIN and url.path == "/v1/login" and "challenge" in query and "source" in query:
            code = secrets.token_urlsafe(24)
            challenges[code] = query["challenge"]
            return self.answer(302, headers=[("Location", f"{query['source']}://callback?code={code}")])
        if host == PROBE:
            return self.answer(200, {})
        self.answer(404)

    def do_POST(self):
        host, path, body = self.headers.get("Host", "").split(":")[0], self.path, self.body()
        if host == AUTH and path == "/oauth2/token":
            form = dict(urllib.parse.parse_qsl(body.decode()))
            grant, client_id = form.get("grant_type"), form.get("client_id")
            if client_id and grant == "authorization_code" and form.get("code") in challenges:
                challenge = challenges.pop(form["code"])
                if b64url(hashlib.sha256(form.get("code_verifier", "").encode()).digest()) == challenge:
                    return self.answer(200, new_tokens(client_id))
            if client_id and grant == "refresh_token" and form.get("refresh_token") in refresh_tokens:
                return self.answer(200, new_tokens(client_id))
            return self.answer(400, {"error": "invalid_grant"})
        if host == API and path == "/api/v3/reports/feedback":
            if not self.signed_in():
                return self.answer(401)
            feedback, feedback_id = json.loads(body), secrets.token_hex(8)
            os.makedirs(os.path.join(options.kept, "feedback"), exist_ok=True)
            with open(os.path.join(options.kept, "feedback", feedback_id + ".json"), "w") as file:
                json.dump(feedback, file, indent=1)
            if feedback.get("numOfParts", 0) > 0:
                upload = f"/uploads/{feedback_id}/{feedback['attachmentFileName']}"
                uploads.add(upload)
                return self.answer(200, {"attachmentUrl": f"https://{API}{upload}"})
            return self.answer(200, {})
        if host == API and path == "/api/v3/sw/versions/latest/get":
            if not self.signed_in():
                return self.answer(401)
            request = json.loads(body)
            with open(options.versions) as file:
                known = json.load(file).get(request.get("cpuType"))
            if known is None:
                return self.answer(404)
            try:
                current = version(request["currentSwVersion"])
            except (KeyError, ValueError):
                return self.answer(400)
            return self.answer(200, {"latestVersion": known["latestVersion"],
                                     "needUpdate": current < version(known["latestVersion"]),
                                     "currentVersionIsObsolete": current < version(known["oldestSupportedVersion"]),
                                     "downloadPageUrl": known["downloadPageUrl"]})
        self.answer(404)

    def do_PUT(self):
        host, path, body = self.headers.get("Host", "").split(":")[0], self.path, self.body()
        if host == API and path in uploads:
            target = os.path.join(options.kept, path.lstrip("/"))
            os.makedirs(os.path.dirname(target), exist_ok=True)
            with open(target, "wb") as file:
                file.write(body)
            return self.answer(200)
        self.answer(404)


parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
parser.add_argument("--cert", required=True)
parser.add_argument("--key", required=True)
parser.add_argument("--kept", required=True, help="folder for what it keeps")
parser.add_argument("--versions", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "versions.json"),
                    help="latest and oldest supported version and download page for each cpuType")
parser.add_argument("--token-lifetime", type=int, default=3600, help="seconds that its tokens live")
parser.add_argument("--port", type=int, default=443)
options = parser.parse_args()
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(options.cert, options.key)
server = ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
server.socket = context.wrap_socket(server.socket, server_side=True)
print(f"Serving {LOGIN}, {AUTH}, {API} and {PROBE} on 127.0.0.1:{options.port}", flush=True)
server.serve_forever()
