#!/usr/bin/env python3
# Stand-in for the release feed server, which can't be had here: serves a folder on 127.0.0.1.
# In feed.json, "{base}" is replaced with this server's address, so the download addresses follow the port.
#   python3 stubs/update-feed/serve.py [folder (default: site/ beside this file)] [port (default: 8765)]
import functools, http.server, os, sys

folder = sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "site")
port = int(sys.argv[2]) if len(sys.argv) > 2 else 8765
base = f"http://127.0.0.1:{port}"


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        if self.path != "/feed.json":
            return super().do_GET()
        with open(os.path.join(folder, "feed.json"), encoding="utf-8") as f:
            body = f.read().replace("{base}", base).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


print(f"Serving {folder}; release feed: {base}/feed.json", flush=True)
http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(Handler, directory=folder)).serve_forever()
