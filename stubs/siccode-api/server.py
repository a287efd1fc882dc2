#!/usr/bin/env python3
"""A stand-in for the SIC code HTTP API that both screens call (GET /siccodeapi/api/), with the codes of sic.csv.

Usage: python3 server.py ACCOUNTS.json [PORT]  (listens on 127.0.0.1, port 3000 unless told another)
ACCOUNTS.json: {"tokens": {"K": "USER"}, "users": {"USER": {"type": "trialToken" or "premiumToken", "credits": N}}}
The program reaches it as its proxy (http_proxy=http://127.0.0.1:3000), so a request's target may be a whole URL.
Credits are kept in memory: each lookup answered with 200 costs one.
"""
import csv, json, os, re, sys, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "sic.csv"), newline="") as f:
    CODES = {row["code"]: row for row in csv.DictReader(f)}
LOCK = threading.Lock()


def counts(code):
    """The company and employee counts of a 4-digit code, or the sums of its 4-digit codes' for a shorter one."""
    rows = [row for c, row in CODES.items() if len(c) == 4 and c.startswith(code)]
    return sum(int(row["companies"]) for row in rows), sum(int(row["employees"]) for row in rows)


def by_code(length, code):
    companies, employees = counts(code)
    below = [c for c in CODES if len(c) == length + 1 and c.startswith(code)]
    return {"Industry": CODES[code]["division"], f"siccode-{length}digit": code,
            f"siccodetext-{length}digit-industry": CODES[code]["title"], "total-company-size": companies,
            "emp-size": employees, "subcategory": ",".join(below) if below else "NA"}


def by_keyword(length, keyword):
    return [{"Industry": row["division"], f"siccode-{length}digit": c, f"siccodetext-{length}digit-industry": row["title"],
             f"noofcompanies-{length}digit-industry": companies, f"empsize-{length}digit-industry": employees}
            for c, row in CODES.items() if str(len(c)) == length and keyword.lower() in row["title"].lower()
            for companies, employees in [counts(c)]]


def lookup(query):
    """Returns (status, body) for the query's parameters."""
    user = ACCOUNTS["tokens"].get(query.get("key"))
    if user is None:
        return 401, {"message": "No such token exists"}
    account = ACCOUNTS["users"].get(user)
    if account is None:
        return 401, {"message": "User not found"}
    if account["credits"] <= 0:
        return 403, {"message": "No credits left"}
    trial = account["type"] == "trialToken"
    if "keyword" in query:
        length = query.get("codeLength", "")
        if len(query["keyword"]) < 3:
            return 400, {"message": "Keyword should be greater than 2 characters"}
        if trial and length in ("3", "4"):
            return 403, {"message": "You cannot access this service"}
        rows = by_keyword(length, query["keyword"])
        account["credits"] -= 1
        return 200, {"Data Recieved": rows + [{"type": account["type"], "credits": account["credits"]}]}
    asked = [(int(m.group(1)), v) for k, v in query.items() for m in [re.fullmatch(r"siccode(\d)digit", k)] if m]
    if not asked:
        return 400, {"message": "Invalid input"}
    length, code = asked[0]
    if trial and length in (3, 4):
        return 403, {"message": "You cannot access this service"}
    if length not in (2, 3, 4) or len(code) != length:
        return 400, {"message": "Invalid input"}
    if code not in CODES:
        return 404, {"message": "No such SIC code"}
    account["credits"] -= 1
    return 200, {"Data Recieved": dict(by_code(length, code), type=account["type"], creditsLeft=account["credits"])}


class Api(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path.rstrip("/") != "/siccodeapi/api":
            status, body = 404, {"message": "Not found"}
        else:
            with LOCK:
                status, body = lookup({k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()})
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    with open(sys.argv[1]) as f:
        ACCOUNTS = json.load(f)
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 3000), Api).serve_forever()
