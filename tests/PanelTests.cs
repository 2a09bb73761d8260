/*
 * These tests cover the format panels and the element cache. xUnit makes a new PanelTests instance
 * for each test, so every test starts with an empty fake document, fake info source, cache and
 * change list. Add wraps a schema and an xml snippet into a CacheLine whose element gets a fresh
 * PED id and registers it. Panel lets FormatPreview pick and build the panel for a line. Tests
 * then find the generated lines or controls in the fake document, fire their handlers and check
 * the resulting xml attributes or XmlChanged events. CacheTests check id generation, ParseId and
 * lookup by id.
 */
using System.Collections.Generic;
using System.Xml;
using Xunit;

namespace Eddie.Tests
{
    public class PanelTests
    {
        FakeDoc doc = new FakeDoc();
        FakeInfo info = new FakeInfo();
        Cache cache = new Cache();
        List<CacheLine> changed = new List<CacheLine>();

        const string Toc = "<toc><tocp id='p1'><link>Start</link><tocp id='p2'><link>Preise</link></tocp></tocp></toc>";
        const string ImageSchema = "<element name='image' fname='FP_Image'><hoptions small='klein' large='gross'/></element>";
        /// <summary>
        /// The url holds an apostrophe and is written with double quotes. Only the large size
        /// "gross" is listed, so enlarging is possible for it.
        /// </summary>
        const string PeterImageList = "<images><image url=\"Peter's.jpg\"><size id='gross'/></image></images>";

        public PanelTests()
        {
            // Every XmlChanged is recorded, so a test can check exactly which lines reported a
            // change, or that none did.
            cache.XmlChanged += (sender, e) => changed.Add(e.cl);
        }

        CacheLine Add(string schema, string xml, CacheLine parent = null)
        {
            CacheLine cl = new CacheLine(FakeInfo.Xml(xml), FakeInfo.Xml(schema), new FakeEl(doc, "DIV") { id = cache.getNewId("PED") });
            ((FakeEl)parent?.html)?.insertAdjacentElement("beforeEnd", cl.html);
            cache.Add(cl);
            return cl;
        }

        FPBase Panel(CacheLine cl)
        {
            // The preview is disposed as soon as the panel returns, but tests still read the panel
            // and the fake document it filled.
            using (FormatPreview fp = new FormatPreview { Infosrc = info })
            {
                return fp.ShowPanel(cl, doc);
            }
        }

        CacheLine Show(string schema, string xml)
        {
            CacheLine cl = Add(schema, xml);
            Panel(cl);
            return cl;
        }

        [Fact]
        public void CaretInAParagraphShowsThePagePanel()
        {
            // The page schema lists a child p with icon 'note'. The schema of p itself has no
            // fname.
            CacheLine page = Add("<element name='page' fname='FP_Page'><element name='p' icon='note'/></element>", "<page/>");
            CacheLine p = Add("<element name='p'/>", "<p/>", page);
            // Because p's schema names no panel, the panel comes from the enclosing page, and
            // panel.cl is the page line rather than p.
            FPBase panel = Panel(p);
            Assert.IsType<FP_Page>(panel);
            Assert.Same(page, panel.cl);
            // The icon name maps to a path, for example 'note' → "icons/note.png".
            Assert.Equal("icons/note.png", ((FakeEl)doc.Line("p einfügen").Children[0]).src);
        }

        [Fact]
        public void PictureIsDrawnFromTheCacheAtTheBlockSize()
        {
            // Image paths are built from this base, the hoptions folder for the size and the url.
            // For example, small maps to klein, giving C:\cache\verein\pics\klein\a.jpg.
            info.Answers["ImageBasePath"] = @"C:\cache\verein\pics";
            XmlElement schema = FakeInfo.Xml("<element name='image' handler='ImageHandler'><hoptions small='klein' large='gross'/><extern/></element>");
            var handler = new ImageHandler { Info = info };
            foreach (var size in new[] { "small", "large" })
            {
                var img = handler.Extern(FakeInfo.Xml("<image url='a.jpg' size='" + size + "'/>"), new FakeEl(doc, "DIV"), (XmlElement)schema["extern"]);
                Assert.Equal("IMG", img.tagName);
                Assert.Equal(size == "small" ? @"C:\cache\verein\pics\klein\a.jpg" : @"C:\cache\verein\pics\gross\a.jpg", img.getAttribute("src", 0));
            }
        }

        [Fact]
        public void TipNoneRemovesIlink()
        {
            info.Answers["TOC"] = FakeInfo.Xml(Toc);
            info.Answers["ImageList"] = FakeInfo.Xml(PeterImageList);
            // The tip starts with ilink p2 and the small size. The image list has "gross" for the
            // picture, so the enlarge line is expected to be enabled.
            CacheLine cl = Show("<element name='tip' fname='FP_Tip'><hoptions small='klein' large='gross'/></element>", "<tip ilink='p2' pic=\"Peter's.jpg\" size='small'/>");
            Assert.Null(doc.Line("Großes Bild").getAttribute("disabled", 0));
            FakeEl select = doc.Find("SELECT");
            Assert.Equal("p2", select.value);
            // "_none_" is the choice that removes the attribute entirely rather than being stored
            // as a value.
            select.value = "_none_";
            doc.Fire(select.onchange, "change");
            Assert.False(cl.xml.HasAttribute("ilink"));
        }

        [Fact]
        public void TipPageIdSetsIlink()
        {
            info.Answers["TOC"] = FakeInfo.Xml(Toc);
            CacheLine cl = Show("<element name='tip' fname='FP_Tip'/>", "<tip/>");
            FakeEl select = doc.Find("SELECT");
            select.value = "p2";
            doc.Fire(select.onchange, "change");
            Assert.Equal("p2", cl.xml.GetAttribute("ilink"));
        }

        [Fact]
        public void DownloadUrlIsCutAt20Characters()
        {
            // The url is 26 characters long. The line shows its first 20, "preisliste-2026-somm",
            // plus "...", and the title keeps the whole url.
            string url = "preisliste-2026-sommer.pdf";
            Show("<element name='download' fname='FP_Download' icon='download'/>", "<download url='" + url + "'/>");
            FakeEl line = doc.Line("preisliste-2026-somm...");
            Assert.Equal(url, line.title);
            // With a url already set, the panel must not ask for files.
            Assert.DoesNotContain("AskForFiles", info.Requests);
        }

        [Fact]
        public void DownloadWithoutUrlAsksForFiles()
        {
            // The answer to the file request is written into the empty url attribute.
            info.Answers["AskForFiles"] = "neu.pdf";
            CacheLine cl = Show("<element name='download' fname='FP_Download' icon='download'/>", "<download/>");
            Assert.Contains("AskForFiles", info.Requests);
            Assert.Equal("neu.pdf", cl.xml.GetAttribute("url"));
        }

        [Fact]
        public void ImageSizeToggleChangesXml()
        {
            info.Answers["ImageList"] = FakeInfo.Xml(PeterImageList);
            CacheLine cl = Show(ImageSchema, "<image url=\"Peter's.jpg\" size='small'/>");
            FakeEl line = doc.Line("Großes Bild");
            Assert.Null(line.getAttribute("disabled", 0));
            doc.Fire(line.onclick, "click");
            Assert.Equal("large", cl.xml.GetAttribute("size"));
            // Exactly one change event, from this line only.
            Assert.Equal(new[] { cl }, changed);
        }

        [Fact]
        public void ImageEnlargeDisabledWithoutLargeSize()
        {
            // Only "klein" exists for a.jpg, so the large size "gross" is missing.
            info.Answers["ImageList"] = FakeInfo.Xml("<images><image url='a.jpg'><size id='klein'/></image></images>");
            CacheLine cl = Show(ImageSchema, "<image url='a.jpg' size='small'/>");
            FakeEl line = doc.Line("Großes Bild");
            Assert.Equal(true, line.getAttribute("disabled", 0));
            // Clicking the disabled line must leave the size at small and raise no change event.
            doc.Fire(line.onclick, "click");
            Assert.Equal("small", cl.xml.GetAttribute("size"));
            Assert.Empty(changed);
        }

        [Fact]
        public void TextLineWritesItsAttribute()
        {
            CacheLine cl = Show("<element name='link' fname='FP_Link'/>", "<link href='alt.htm'/>");
            FakeEl area = doc.Find("TEXTAREA");
            Assert.Equal("alt.htm", area.value);
            area.value = "neu.htm";
            // The edited text is written back only through the change handler.
            doc.Fire(area.onchange, "change");
            Assert.Equal("neu.htm", cl.xml.GetAttribute("href"));
        }
    }

    public class CacheTests
    {
        [Fact]
        public void IdsOfTwoCachesInOneRunDiffer()
        {
            // Two caches in one run must not hand out the same id, so numbering is not restarted
            // for each cache.
            Assert.NotEqual(new Cache().getNewId("PED"), new Cache().getNewId("PED"));
        }

        [Fact]
        public void ParseIdReadsPedNumbersOnly()
        {
            // Only the PED prefix yields a number, for example "PED_12" → 12. Null, a string with
            // no number, or another prefix all give 0.
            Assert.Equal(12, Cache.ParseId("PED_12"));
            Assert.Equal(0, Cache.ParseId(null));
            Assert.Equal(0, Cache.ParseId("none"));
            Assert.Equal(0, Cache.ParseId("ABC_3"));
        }

        [Fact]
        public void LookupFindsAddedLinesOnlyAndKeepsThoseOfRemovedElements()
        {
            Cache cache = new Cache();
            CacheLine cl = new CacheLine(FakeInfo.Xml("<text/>"), null, new FakeEl(new FakeDoc(), "P") { id = cache.getNewId("PED") });
            cache.Add(cl);
            // The element of cl is never inserted into the fake document. After FindDeleted the
            // lookup must still return the line.
            cache.FindDeleted();
            Assert.Same(cl, cache[cl.html.id]);
            // An id that was never issued and a null key both give null, not an exception.
            Assert.Null(cache["PED_0"]);
            Assert.Null(cache[null]);
        }
    }
}
