#!/usr/bin/env python3
"""Stand-in for the servers GrabTube reaches and that cannot be had here: the video sites
(YouTube, DailyMotion, Break, Metacafe, Lulu, CNN, MySpace, Liveleak, Veoh, Blip) and the
update server. It is an HTTP proxy on 127.0.0.1; point http_proxy at it.

Every answer is computed from the requested address: each site's page or service answer in
the form the program parses, with the id and title taken from the link; the update list from
GrabTubeUpdateList.txt beside this file; a small real FLV (picture and sound, made with
ffmpeg at start) for each video file address those answers name; 404 for anything else.

Usage: python3 stubs/sites_standin.py [port]   (default 8765)
"""
import os, re, subprocess, sys, tempfile, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
FLV = os.path.join(tempfile.mkdtemp(prefix="standin"), "video.flv")
subprocess.run(["ffmpeg", "-y", "-loglevel", "error", "-f", "lavfi", "-i", "testsrc=size=320x240:rate=25",
                "-f", "lavfi", "-i", "sine=frequency=440:sample_rate=44100", "-t", "2",
                "-c:v", "flv1", "-c:a", "libmp3lame", "-ar", "44100", FLV], check=True)
FLV_HOSTS = ("www.dailymotion.com", "media1.break.com", "akvideos.metacafe.com", "www.lulu.tv", "i.cdn.turner.com",
             "content.video.myspacecdn.com", "www.liveleak.com", "content.veoh.com", "blip.tv")


def page(title, body):
    return "text/html", "<html><head><title>%s</title></head><body>\n%s\n</body></html>" % (title, body)


def answer(url):
    u = urllib.parse.urlsplit(url)
    host, path, q = u.hostname or "", u.path, urllib.parse.parse_qs(u.query)
    one = lambda k: q.get(k, [""])[0]
    if host == "updates.example" and path == "/GrabTubeUpdateList.txt":
        return "text/plain", open(os.path.join(HERE, "GrabTubeUpdateList.txt")).read()
    if (host in FLV_HOSTS and path.lower().endswith(".flv")) or (host.endswith("youtube.com") and path == "/get_video" and one("video_id")):
        return "video/x-flv", None
    if host.endswith("youtube.com") and path == "/watch" and one("v"):
        v = one("v")
        return page("YouTube - Video " + v, 'var swfArgs = {"video_id": "%s", "t": "tok%s"};' % (v, v))
    if host == "www.dailymotion.com" and path.startswith("/video/"):
        vid = path[len("/video/"):]
        enc = urllib.parse.quote("/get/14/320x240/flv/%s.flv?key=k%s" % (vid, vid), safe="")
        return page("Dailymotion - " + vid, 'so.addVariable("video", "%s%%40%%40spark");' % enc)
    if host in ("www.break.com", "view.break.com") and len(path) > 1:
        vid = path.strip("/").split("/")[-1]
        return page("Break - " + vid, "var sGlobalContentFilePath='2008/7';\nvar sGlobalFileName='%s';" % vid)
    if host == "www.metacafe.com" and path.startswith("/watch/"):
        vid = path.strip("/").split("/")[1]
        return page("Metacafe - " + vid, 'so.addVariable("mediaURL=http%%3A%%2F%%2Fv.mcstatic.com%%2FItemFiles%%2F'
                    '%%5BFrom%%20www.metacafe.com%%5D%%20%s.flv");' % vid)
    if host == "www.lulu.tv" and one("p"):
        vid = one("p")
        return page("Lulu - " + vid, '<embed src="http://www.lulu.tv/player.swf?file=http://www.lulu.tv/flv/%s.flv" />' % vid)
    if host == "mediaservices.myspace.com" and path == "/services/rss.ashx" and one("mediaID"):
        vid = one("mediaID")
        return "text/xml", ('<rss version="2.0" xmlns:media="http://search.yahoo.com/mrss/"><channel><item>'
                            '<title>MySpace video %s</title><media:content url="http://content.video.myspacecdn.com/videos/%s.flv" '
                            'type="video/x-flv" medium="video" /></item></channel></rss>' % (vid, vid))
    if host == "www.liveleak.com" and path == "/playlist.php" and one("token"):
        vid = one("token")
        return "text/xml", ("<playlist><trackList><track><creator>Liveleak %s</creator>"
                            "<location>http://www.liveleak.com/flv/%s.flv</location></track></trackList></playlist>" % (vid, vid))
    m = re.fullmatch(r"/rest/videos/([^/]+)/details", path)
    if host == "www.veoh.com" and m:
        vid = m.group(1)
        return "text/xml", ('<response stat="ok"><videoList><video title="Veoh %s" '
                            'fullPreviewHashPath="http://content.veoh.com/flash/p/%s.flv" /></videoList></response>' % (vid, vid))
    m = re.fullmatch(r"/rss/flash/(\d+)", path)
    if host == "blip.tv" and m:
        vid = m.group(1)
        return "text/xml", ('<rss version="2.0" xmlns:media="http://search.yahoo.com/mrss/"><channel><item>'
                            '<media:title>Blip %s</media:title><media:content url="http://blip.tv/file/get/%s.flv" '
                            'type="video/x-flv" /></item></channel></rss>' % (vid, vid))
    return None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        found = answer(self.path)
        if found is None:
            self.send_error(404)
            return
        ctype, text = found
        data = open(FLV, "rb").read() if text is None else text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        sys.stderr.write("standin: %s\n" % (fmt % args))


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
