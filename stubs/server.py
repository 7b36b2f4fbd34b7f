#!/usr/bin/env python3
"""Stand-in for the four web search engines (Google, Bing, Ask, Canada) and for the key
activation server, which this machine cannot reach. Bound to 127.0.0.1.

    python3 stubs/server.py PORT [PAGES_FOLDER]

Each text file of PAGES_FOLDER (stubs/pages by default) is served at /pages/<name>. The paths
/google, /bing, /ask and /canada take the query that the engine's URL format in SourceSearcher
sends, look for the phrase (quotes dropped, case, punctuation and spacing ignored) in the
sentences of those pages, and answer in the HTML shape that engine's parser reads: the link is
the page's URL, the title the page's sentence that holds the phrase. /activate always refuses:
a licence server stand-in never accepts a key.
"""
import html
import os
import re
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PAGES = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "pages")


def normal(text):
    return " ".join(re.sub(r"[^\w\s]", " ", text.lower()).split())


def search(phrase):
    """(url, sentence) for each page that holds the phrase, with the sentence that holds it."""
    found = []
    wanted = normal(phrase)
    if not wanted:
        return found
    for name in sorted(os.listdir(PAGES)):
        with open(os.path.join(PAGES, name), encoding="utf-8") as page:
            sentences = re.split(r"(?<=[.!?])\s+", page.read())
        for sentence in sentences:
            if wanted in normal(sentence):
                found.append(("http://127.0.0.1:%d/pages/%s" % (PORT, urllib.parse.quote(name)), " ".join(sentence.split())))
                break
    return found


def google(url, title):
    return '<li class="g"><h3 class="r"><a href="%s">%s</a></h3></li>' % (url, title)


def bing(url, title):
    return '<li class="b_algo"><h2><a href="%s">%s</a></h2></li>' % (url, title)


def ask(url, title):
    return ('<div class="l-mid1"><a class="l_url" name="%s">%s</a>'
            '<span class="txt_lg l-tit-txt">%s</span></div>' % (url, url, title))


ENGINES = {"google": google, "bing": bing, "canada": bing, "ask": ask}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        address = urllib.parse.urlsplit(self.path)
        parts = address.path.strip("/").split("/")
        if parts[0] in ENGINES:
            phrase = urllib.parse.parse_qs(address.query).get("q", [""])[0].replace('"', "")
            items = "".join(ENGINES[parts[0]](url, html.escape(title, quote=False)) for url, title in search(phrase))
            self.answer("text/html", "<html><body><ol>%s</ol></body></html>" % items)
        elif parts[0] == "activate":
            self.answer("text/xml", "<Response><Status>Failure</Status><ResponseCode>403</ResponseCode>"
                                    "<Message>Key not accepted</Message></Response>")
        elif parts[0] == "pages" and len(parts) == 2 and urllib.parse.unquote(parts[1]) in os.listdir(PAGES):
            with open(os.path.join(PAGES, urllib.parse.unquote(parts[1])), encoding="utf-8") as page:
                self.answer("text/plain", page.read())
        else:
            self.send_error(404)

    def answer(self, kind, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", kind + "; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *arguments):
        pass


if __name__ == "__main__":
    PORT = int(sys.argv[1])
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
