/*
 * xUnit tests of the download center code. They cover parsing feed records and products from XML,
 * writing a date and reading it back under another culture, applying version masks, and comparing
 * release ids. The Feed constant holds one valid record and one whose only file has a blank Sha1,
 * so a single parse covers both a kept record and a rejected one. The parsers append their
 * messages to a list that the test then inspects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using MaskController = Intel.DSA.CommonCore.Controllers.MaskController;
using Intel.DSA.CommonCore.Controllers.DownloadCenter;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models;
using Intel.DSA.CommonCore.Models.Telemetry;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class DownloadCenterTests
    {
        /// <summary>
        /// The first record has two files, an .exe with one OS entry and a PDF; the second record
        /// has ExtendedDetails and a Sha1 of one space.
        /// </summary>
        private const string Feed = @"<Records>
  <Record>
    <RecordId>30381</RecordId><Name>Intel Graphics Driver</Name><Version>31.0.101.5186</Version>
    <ReleaseDate>2024-01-02</ReleaseDate><FileDate>2024-01-01</FileDate><Details>Graphics</Details>
    <Files>
      <File><Name>gfx_win_101.5186.exe</Name><TypeId>1</TypeId><Url>https://downloads.vendor.example/gfx_win_101.5186.exe</Url>
        <Sha1>0123456789abcdef0123456789abcdef01234567</Sha1><Size>1048576</Size><LanguageCode>eng</LanguageCode><OSes><OS>88002</OS></OSes></File>
      <File><Name>ReleaseNotes.pdf</Name><TypeId>3</TypeId><Url>https://downloads.vendor.example/ReleaseNotes.pdf</Url>
        <Sha1>1123456789abcdef0123456789abcdef01234567</Sha1><Size>2048</Size></File>
    </Files>
  </Record>
  <Record>
    <RecordId>30382</RecordId><Name>Intel Wireless Driver</Name><Version>23.20.0</Version>
    <ReleaseDate>2024-01-02</ReleaseDate><FileDate>2024-01-01</FileDate><Details>Wireless</Details><ExtendedDetails>Wi-Fi</ExtendedDetails>
    <Files>
      <File><Name>wifi.exe</Name><TypeId>1</TypeId><Url>https://downloads.vendor.example/wifi.exe</Url><Sha1> </Sha1><Size>4096</Size></File>
    </Files>
  </Record>
</Records>";

        [Fact]
        public void FeedRecordsAreParsedAndARecordWithoutSha1IsSkipped()
        {
            var telemetry = new RecordingTelemetry();
            // Set before parsing so that exceptions raised during the parse are collected in
            // telemetry.Exceptions for the final assertion.
            Global.Telemetry = telemetry;
            var document = new XmlDocument();
            document.LoadXml(Feed);
            var parser = new DownloadCenterRecordParserController();
            var messages = new List<string>();

            // Each record node is parsed on its own but against the same messages list, so
            // messages from both records accumulate.
            var records = document.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => parser.ReadDownloadCenterRecordFromXml(n, messages)).ToList();

            var record = new DownloadCenterRecord(records[0]);
            Assert.Equal(30381u, record.RecordId);
            // Only the .exe of the two files is expected to be kept, with its size and its single
            // OS mapped to Windows10_64bit.
            var file = Assert.Single(record.Files);
            Assert.Equal(FileExtensionType.Exe, file.FileExtension);
            Assert.Equal(1048576, file.Size);
            Assert.Equal(DownloadCenterTypes.OperatingSystem.Windows10_64bit, Assert.Single(file.OSes));
            // The blank Sha1 is expected to make the whole second record null, not only its file.
            Assert.Null(records[1]);
            // The message is expected word for word, prefixed with the record id, with its
            // {0}-style placeholders left as text.
            Assert.Contains("30381: Record Line: {0}, RecordId: {1} has Hyphen(s) or Quote(s) in Extended Details field.  Extended Details contains: {2}", messages);
            Assert.Contains(messages, m => m.StartsWith("30382: Invalid Hash value") && m.EndsWith(": wifi.exe"));
            // Exactly one exception is expected, from the blank hash.
            Assert.IsType<HashBlankOrNullException>(Assert.Single(telemetry.Exceptions));
        }

        [Fact]
        public void DateWrittenInUsFormatReadsBackUnderADayFirstCulture()
        {
            var xml = new XmlController();
            var node = xml.DateTimeValueAsXmlNode(new XmlDocument(), "ReleaseDate", new DateTime(2024, 3, 5));
            var culture = Thread.CurrentThread.CurrentCulture;
            // en-GB reads dates day first, so month 3, day 5 would come back as month 5, day 3 if
            // reading depended on the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Assert.True(xml.ReadDateTimeValue(node, out DateTime? date));
                Assert.Equal(new DateTime(2024, 3, 5), date);
            }
            finally
            {
                // Restored in finally because the culture belongs to the thread and would
                // otherwise carry into later tests run on it.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ProductNeedsAProductId()
        {
            var document = new XmlDocument();
            document.LoadXml("<Products><Product><ProductId>80939</ProductId><ProductName>Intel NUC</ProductName><Model>NUC11</Model></Product><Product><ProductName>No id</ProductName><Model>X</Model></Product></Products>");
            var parser = new DownloadCenterProductParserController();
            var messages = new List<string>();

            var product = parser.ReadDownloadCenterProductFromXml(document.DocumentElement.ChildNodes[0], messages);
            Assert.Equal(80939u, product.ProductId);
            Assert.Equal("NUC11", product.Model);
            // The first product has all its fields, so no message is expected.
            Assert.Empty(messages);

            Assert.Null(parser.ReadDownloadCenterProductFromXml(document.DocumentElement.ChildNodes[1], messages));
            // Single over the shared list shows that the valid product added nothing and the
            // product without ProductId added one message, kept as its literal template.
            Assert.Equal("Invalid Record Id value for RecordId: {0}", Assert.Single(messages));
        }

        [Fact]
        public void MasksApplyForComparisonAndDisplay()
        {
            var logging = new TraceSourceHelper(Path.Combine(Path.GetTempPath(), "dsa-mask-" + Guid.NewGuid(), "mask.log"));

            // Worked example: the mask X.X.O.O drops the parts under X and keeps those under O,
            // giving 101 and 5186.
            Assert.Equal(new[] { 101, 5186 }, MaskController.ApplyComparisonMask("31.0.101.5186", "X.X.O.O", logging));
            // Without a mask, every number is expected and the leading word is ignored.
            Assert.Equal(new[] { 23, 20, 0 }, MaskController.ApplyComparisonMask("Version 23.20.0", null, logging));
            Assert.Equal("x.x.101.5186", MaskController.ApplyDisplayMask("31.0.101.5186", "X.X.O.O", logging));
            // An unusable mask is expected to leave the version unchanged.
            Assert.Equal("31.0.101.5186", MaskController.ApplyDisplayMask("31.0.101.5186", "bad", logging));
        }

        [Fact]
        public void ReleaseIdsCompareByReleaseOrder()
        {
            var comparison = new ManifestComparisonController();

            Assert.Equal(-1, comparison.CompareReleaseIdsMin("21H2", "22H2"));
            // 20H2 is expected to sort after 2004 even though 2004 is the larger number, so ids
            // are ordered by release, not by numeric value.
            Assert.Equal(1, comparison.CompareReleaseIdsMin("20H2", "2004"));
            Assert.Equal(-1, comparison.CompareReleaseIdsMin("", "1507"));
            // CompareReleaseIdsMin expects an empty id below 1507, while CompareReleaseIdsMax
            // expects null above 22H2.
            Assert.Equal(1, comparison.CompareReleaseIdsMax(null, "22H2"));
            Assert.Equal(1, comparison.CompareReleaseIdsMin("23H2", "22H2"));
        }
    }
}
