/*
 * xUnit tests that feed literal strings to Utility and SerializationHelper and assert exact
 * results. They cover how links are classified by site, how URLs are checked, and how flash video
 * addresses are pulled out of page text for several sites. They also cover title and file-name
 * cleanup, feed detection, date parsing, file attribute checks and serialization round trips. The
 * assembly attribute makes the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ixbetor.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ixbetor.Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// Each row pairs a link with its site flag and the country prefix FindItemType should
        /// report. Only the YouTube rows expect a prefix, including its trailing dot; every other
        /// row expects an empty string.
        /// </summary>
        [Theory]
        [InlineData("http://www.youtube.com/watch?v=abc", ItemType.Youtube, "www.")]
        [InlineData("http://uk.youtube.com/watch?v=abc", ItemType.Youtube, "uk.")]
        [InlineData("http://youtube.com/watch?v=abc", ItemType.Youtube, "")]
        [InlineData("http://www.dailymotion.com/video/x1", ItemType.Dailymotion, "")]
        [InlineData("http://view.break.com/123", ItemType.Break, "")]
        [InlineData("http://www.metacafe.com/watch/1/a/", ItemType.Metacafe, "")]
        [InlineData("http://vids.myspace.com/index.cfm?fuseaction=vids.individual&VideoID=9", ItemType.Myspace, "")]
        [InlineData("http://www.liveleak.com/view?i=ab_1", ItemType.Liveleak, "")]
        [InlineData("http://www.veoh.com/videos/v1", ItemType.Veoh, "")]
        [InlineData("http://blip.tv/file/2120486", ItemType.blip, "")]
        [InlineData("http://www.lulu.tv/?p=5", ItemType.lulu, "")]
        public void FindItemType_GivesVideoAndTheSiteFlag(string link, ItemType site, string country)
        {
            string countryId;
            Assert.Equal(ItemType.Video | site, Utility.FindItemType(link, out countryId));
            Assert.Equal(country, countryId);
        }

        [Fact]
        public void FindItemType_GivesNoneForUnknownLinks()
        {
            string countryId;
            Assert.Equal(ItemType.None, Utility.FindItemType("http://www.example.com/video", out countryId));
            Assert.Equal(ItemType.None, Utility.FindItemType("not a link", out countryId));
            // A LiveLeak link that matches above is expected to give None once "/playlist.php"
            // follows it.
            Assert.Equal(ItemType.None, Utility.FindItemType("http://www.liveleak.com/view?i=ab_1/playlist.php", out countryId));
        }

        [Fact]
        public void IsHttpUrl_PatternFormFindsALinkInsideText()
        {
            // The pattern form finds a link inside surrounding text, but a host with no scheme is
            // rejected.
            Assert.True(Utility.IsHttpUrl("see http://www.example.com/a?b=1 here"));
            Assert.False(Utility.IsHttpUrl("www.example.com"));
        }

        [Fact]
        public void IsHttpUrl_OutFormNeedsAnAbsoluteUri()
        {
            string url;
            // The out form takes any absolute URI, ftp included, and echoes it back; for a
            // relative path it returns false and sets the out value to "".
            Assert.True(Utility.IsHttpUrl("ftp://host/file", out url));
            Assert.Equal("ftp://host/file", url);
            Assert.False(Utility.IsHttpUrl("relative/path", out url));
            Assert.Equal("", url);
        }

        [Fact]
        public void GetYoutubeFlvUrl_BuildsGetVideoAddress()
        {
            string complete, host, query;
            Utility.GetYoutubeFlvUrl("var a = {\"video_id\": \"abc\", \"t\": \"tok\"};", out complete, out host, out query, "uk.");
            Assert.Equal("http://uk.youtube.com/get_video", host);
            Assert.Equal("video_id=abc&t=tok&hl=en", query);
            Assert.Equal(host + "?" + query, complete);
            Assert.Throws<InvalidDataException>(() => Utility.GetYoutubeFlvUrl("{\"video_id\": \"abc\"}", out complete, out host, out query, ""));
        }

        [Fact]
        public void GetDailymotionFlvUrl_DecodesTheVideoVariable()
        {
            string complete, host, query;
            // The video value is URL-decoded to "/get/x1.flv?key=k1@@spark". Everything from "@@"
            // on is dropped, and the rest is split at "?" into the host path and the query
            // "key=k1".
            Utility.GetDailymotionFlvUrl("so.addVariable(\"video\", \"%2Fget%2Fx1.flv%3Fkey%3Dk1%40%40spark\");", out complete, out host, out query);
            Assert.Equal("http://www.dailymotion.com/get/x1.flv?key=k1", complete);
            Assert.Equal("http://www.dailymotion.com/get/x1.flv", host);
            Assert.Equal("key=k1", query);
            Assert.Throws<InvalidDataException>(() => Utility.GetDailymotionFlvUrl("<html></html>", out complete, out host, out query));
        }

        [Fact]
        public void GetMetacafeFlvUrl_KeepsTheFilePartOnTheItemFilesHost()
        {
            string complete, host, query;
            Utility.GetMetacafeFlvUrl("mediaURL=http%3A%2F%2Fv.x.com%2F%5BFrom%20a%5D%201.flv", out complete, out host, out query);
            Assert.Equal("http://akvideos.metacafe.com/ItemFiles/[From a] 1.flv", complete);
            Assert.Equal("", host + query);
            Assert.Throws<InvalidDataException>(() => Utility.GetMetacafeFlvUrl("nothing", out complete, out host, out query));
        }

        [Fact]
        public void GetLuluFlvUrl_StopsAtTheFirstFlv()
        {
            string complete, host, query;
            // The value after "file=" ends at the first ".flv", so "a.flv" wins over "b.flv". Text
            // with no ".flv" throws.
            Utility.GetLuluFlvUrl("<embed src=\"p.swf?file=http://l.tv/a.flv\" alt=\"b.flv\"/>", out complete, out host, out query);
            Assert.Equal("http://l.tv/a.flv", complete);
            Assert.Throws<InvalidDataException>(() => Utility.GetLuluFlvUrl("p.swf?file=a", out complete, out host, out query));
        }

        [Fact]
        public void GetBreakFlvUrl_UsesTheVariablesThenTheLiteralAddress()
        {
            string complete, host, query;
            // The path and file-name variables are joined under the media folder with ".flv"
            // added. If they are absent, a literal media1.break.com address is taken instead.
            Utility.GetBreakFlvUrl("sGlobalContentFilePath='2008/7';\nsGlobalFileName='clip';", out complete, out host, out query);
            Assert.Equal("http://media1.break.com/dnet/media/2008/7/clip.flv", complete);
            Utility.GetBreakFlvUrl("src=\"http://media1.break.com/dnet/media/x/y.flv\"", out complete, out host, out query);
            Assert.Equal("http://media1.break.com/dnet/media/x/y.flv", complete);
            Assert.Throws<InvalidDataException>(() => Utility.GetBreakFlvUrl("<html></html>", out complete, out host, out query));
        }

        [Fact]
        public void GetWebPageTitle_CleansTheTitleOrGivesARandomName()
        {
            // "&amp;" is expected to become "&" and then a space, and "." and ";" become spaces
            // too, giving three spaces between the names.
            Assert.Equal("Tom   Jerry v2 0 ", Utility.GetWebPageTitle("<title>Tom &amp; Jerry v2.0;</title>"));
            // A 120-character title is cut to 99 characters.
            Assert.Equal(99, Utility.GetWebPageTitle("<title>" + new string('a', 120) + "</title>").Length);
            // With no title tag, two calls are expected to give different names.
            string random = Utility.GetWebPageTitle("<html>no title</html>");
            Assert.NotEqual(random, Utility.GetWebPageTitle("<html>no title</html>"));
        }

        [Fact]
        public void RemoveIllegalChars_ReplacesInvalidFileNameCharacters()
        {
            // Both '/' and the null character are replaced by a space.
            Assert.Equal("a b c", Utility.RemoveIllegalChars("a/b\0c"));
        }

        [Fact]
        public void IsAnRssFeed_FindsRssOrRdf()
        {
            Assert.True(Utility.IsAnRssFeed("<RSS version=\"2.0\">\n<channel/></rss>"));
            Assert.True(Utility.IsAnRssFeed("<rdf:RDF></rdf:RDF>"));
            Assert.False(Utility.IsAnRssFeed("<html><rss></html>"));
        }

        [Fact]
        public void FormatDate_DropsPlusOffsetsKeepsMinusOffsetsAndFallsBackToNow()
        {
            // A "+0530" offset is dropped and the clock time kept. A "-07:00" offset is applied,
            // so 10:00 becomes 17:00.
            Assert.Equal(new DateTime(2008, 7, 28, 10, 0, 0), Utility.FormatDate("Mon, 28 Jul 2008 10:00:00 +0530"));
            Assert.Equal(new DateTime(2008, 7, 28, 17, 0, 0), Utility.FormatDate("Mon, 28 Jul 2008 10:00:00 -07:00"));
            DateTime before = DateTime.Now;
            // Unparsable text falls back to the current time, checked against a window taken
            // around the call.
            Assert.InRange(Utility.FormatDate("not a date"), before, DateTime.Now);
        }

        [Fact]
        public void IsSystemAttr_AnyOfSystemHiddenReparsePoint()
        {
            // The result is true if any one of System, Hidden or ReparsePoint is set, whatever
            // other flags are present.
            Assert.True(Utility.IsSystemAttr(FileAttributes.Archive | FileAttributes.Hidden));
            Assert.True(Utility.IsSystemAttr(FileAttributes.System));
            Assert.True(Utility.IsSystemAttr(FileAttributes.ReparsePoint));
            Assert.False(Utility.IsSystemAttr(FileAttributes.Archive | FileAttributes.ReadOnly));
        }

        [Fact]
        public void SerializationHelper_RoundTripsXmlAndBinary()
        {
            // One temp file is written by both formats in turn and deleted at the end.
            // Assert.Equal compares the lists element by element in order.
            List<string> list = new List<string> { "a", "b" };
            string file = Path.GetTempFileName();
            SerializationHelper.SerializeToXmlFile(file, list);
            Assert.Equal(list, SerializationHelper.DeserializeFromXmlFile<List<string>>(file));
            SerializationHelper.SerializeToBinFile(file, list);
            Assert.Equal(list, SerializationHelper.DeserializeFromBinFile<List<string>>(file));
            File.Delete(file);
        }
    }
}
