/*
 * Runs the standard exchange action against a customs exchange folder and checks both directions.
 * Outgoing guarantees go to Out as a numbered arj archive, next to a folder holding its files;
 * incoming archives placed in In are unpacked, their receipts and decisions update the guarantee,
 * and each decision gets a receipt document. The helpers are used in one order: exchangeDir sets
 * the archiver path, the bank's exchange folder and its certificate, sentGuarantee creates and
 * signs a guarantee, exchange runs the action, and serviceArchive packs files into In for the next
 * run. The external arj program is expected at /usr/bin/arj.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.standard_actions;
using Xunit;
using static CourierPluginBank.Tests.AbonentCardTests;

namespace CourierPluginBank.Tests
{
    public class ExchangeTests
    {
        /// <summary>
        /// Today's date in the form used inside archive and folder names.
        /// </summary>
        private readonly string day = DateTime.Now.ToString("yyyyMMdd");

        private static string exchangeDir(TestHost host)
        {
            // The folder lives inside the host's data directory, and the bank abonent's
            // FTSExchangeDir property points the exchange at it.
            string dir = Path.Combine(host.Dir, "fts");
            host.Engine.setSetting("FTS", "ArjExePath", "/usr/bin/arj");
            host.Bank.setExtProperty("FTSExchangeDir", dir);
            host.RegisterCert(host.Bank, "bank.pfx");
            return dir;
        }

        private static void exchange(TestHost host)
        {
            // The assert message carries everything the GUI collected, so a failed exchange shows
            // its reason.
            Assert.True(host.Engine.PluginsManager.createDerived<StandardExchangeAction>().execute(), host.Gui.All);
        }

        private static string arj(string args)
        {
            // Runs arj without a shell; standard output is read to the end before waiting, since
            // waiting first could block once the pipe buffer fills.
            Process p = Process.Start(new ProcessStartInfo("/usr/bin/arj", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>
        /// Архив ФТС во входящих: файлы (имя - содержимое), к именам на "+" - подпись сертификатом ФТС
        /// </summary>
        private static void serviceArchive(TestHost host, string dir, string name, params string[] files)
        {
            // Files are staged in svc-<name> under the host directory; the failed-decisions test
            // rewrites a staged file there and packs it again.
            string src = Path.Combine(host.Dir, "svc-" + name);
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(Path.Combine(dir, "In"));
            var fts = new System.Security.Cryptography.X509Certificates.X509Certificate2(TestHost.TestFile("fts.pfx"), "");
            // files holds names and contents in pairs, so an odd count throws on files[i + 1]. For
            // "+EDBG_0001.xml" the loop writes EDBG_0001.xml and EDBG_0001.sign, a detached
            // signature of the same bytes made with the certificate from fts.pfx.
            for (int i = 0; i < files.Length; i += 2)
            {
                string file = files[i].TrimStart('+');
                byte[] content = Encoding.UTF8.GetBytes(files[i + 1]);
                File.WriteAllBytes(Path.Combine(src, file), content);
                if (files[i].StartsWith("+"))
                    File.WriteAllBytes(Path.Combine(src, Path.GetFileNameWithoutExtension(file) + ".sign"), CryptUtils.signDetached(content, fts));
            }
            arj("a -e \"" + Path.Combine(dir, "In", name) + "\" \"" + src + "/*.*\"");
        }

        private static CourierDocument sentGuarantee(TestHost host, Action<System.Windows.Forms.Form> fill)
        {
            CourierDocument doc = GuaranteeTests.create(host, fill);
            Assert.True(doc.getDocPlugin().signDoc());
            return doc;
        }

        private static CourierDocument reload(CourierDocument doc)
        {
            return AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", doc.Id);
        }

        /// <summary>
        /// Builds a decision notice with its own id, the GUID of the guarantee it answers and the
        /// decision value; the reason text is fixed, which lets the failed-decisions test edit it
        /// after signing.
        /// </summary>
        private static string decision(string id, string originalId, string result)
        {
            return "<Уведомление xmlns=\"urn:cbr-garant:gar3:v0.3..3\" ИдДокум=\"" + id + "\" ИдИсхДокум=\"" + originalId + "\" Решение=\"" + result + "\" Причина=\"Отказ\"/>";
        }

        private static string receiptCode(string edFile)
        {
            // The receipt for a processed file is stored as a document named K plus that file
            // name, e.g. KEDBG_0001.xml; REZ_ED 0 maps to "00", otherwise the first KOD_ERR value
            // is returned.
            CourierDocument receipt = AGenericDBRecord.get<CourierDocument>("DOC_FILENAME=@param1", "K" + edFile);
            XmlDocument xml = new XmlDocument();
            xml.Load(new MemoryStream(receipt.getDocContent()));
            return xml.DocumentElement["REZ_ED"].InnerText == "0" ? "00" : xml.GetElementsByTagName("KOD_ERR")[0].InnerText;
        }

        [Fact]
        public void SendingPacksGuaranteesIntoArchiveWithSignaturesWhereNeeded()
        {
            using (TestHost host = new TestHost())
            {
                string dir = exchangeDir(host);
                CourierDocument paper = sentGuarantee(host, GuaranteeTests.fillGuarantee);
                CourierDocument electronic = sentGuarantee(host, f => { GuaranteeTests.fillGuarantee(f); set(f, "VidGarantBox", "1"); });
                Directory.CreateDirectory(Path.Combine(dir, "Out"));
                // An older archive with sequence 001 already sits in Out, so the new one must take
                // 002 and leave the old file unchanged.
                File.WriteAllText(Path.Combine(dir, "Out", "ARHBG_1481_" + day + "_001.arj"), "прежний архив");
                exchange(host);

                Assert.Equal("прежний архив", File.ReadAllText(Path.Combine(dir, "Out", "ARHBG_1481_" + day + "_001.arj")));
                string folder = Path.Combine(dir, "Out", day + "_002"), archive = "ARHBG_1481_" + day + "_002.arj";
                // The files are also kept unpacked in Out/<day>_002; only the electronic
                // guarantee, VidGarantBox 1, gets a .sign next to it.
                Assert.True(File.Exists(Path.Combine(folder, paper.filename)));
                Assert.False(File.Exists(Path.Combine(folder, Path.GetFileNameWithoutExtension(paper.filename) + ".sign")));
                Assert.True(File.Exists(Path.Combine(folder, Path.GetFileNameWithoutExtension(electronic.filename) + ".sign")));
                foreach (CourierDocument doc in new[] { reload(paper), reload(electronic) })
                {
                    Assert.Equal("SENT", doc.state);
                    // Each sent guarantee records the archive it left in as ArjName on its XML
                    // node.
                    Assert.Equal(archive, doc.getDocumentXmlNode().Attributes["ArjName"].Value);
                }
                string listing = arj("l \"" + Path.Combine(dir, "Out", archive) + "\"");
                Assert.Contains(paper.filename, listing);
                Assert.Contains(electronic.filename, listing);
                Assert.Contains("Архив сформирован!", host.Gui.All);
            }
        }

        [Fact]
        public void ReceivedReceiptsAndDecisionRaiseGuaranteeStateOnly()
        {
            using (TestHost host = new TestHost())
            {
                string dir = exchangeDir(host);
                CourierDocument doc = sentGuarantee(host, GuaranteeTests.fillGuarantee);
                exchange(host);
                string arh = "ARHBG_1481_" + day + "_001";
                // The incoming archive mixes a file receipt (KV), two archive receipts (UV, and RR
                // naming the archive in lower case with .arj), a signed decision with value 2 and
                // a file with an unknown prefix.
                serviceArchive(host, dir, "FTCBG_1481_0001.arj",
                    "KV_0001.xml", "<KVIT><ES>" + doc.filename + "</ES><REZ_ES>0</REZ_ES><DATE_KVIT>10/12/2026</DATE_KVIT><TIME_KVIT>10:00:00</TIME_KVIT></KVIT>",
                    "UV_0001.xml", "<KVIT><ARH>" + arh + "</ARH><REZ_ARH>ПРИНЯТ</REZ_ARH></KVIT>",
                    "RR_0001.xml", "<KVIT><ARH>" + arh.ToLower() + ".arj</ARH><REZ_ARH>0</REZ_ARH></KVIT>",
                    "+EDBG_0001.xml", decision("aaaaaaaa-0000-0000-0000-000000000001", doc.GUID, "2"),
                    "ZZ_0001.xml", "<X/>");
                // Queues a yes answer for a question the exchange asks during this run.
                host.Gui.Answers.Enqueue(true);
                exchange(host);

                doc = reload(doc);
                Assert.Equal("EOD_UU", doc.extState);
                XmlAttributeCollection headers = doc.getDocumentXmlNode().Attributes;
                Assert.Equal("0", headers["REZ_ES"].Value);
                // DATE_KVIT and TIME_KVIT, slash-separated in the receipt, are stored joined as
                // one dot-separated header value.
                Assert.Equal("10.12.2026 10:00:00", headers["ДатаКвит"].Value);
                Assert.Equal("2", headers["Решение"].Value);
                Assert.Equal("00", receiptCode("EDBG_0001.xml"));
                // After the run the decision's signing certificate is found in the customs abonent
                // by thumbprint, and the signature file has moved to In/Processed.
                Assert.NotNull(host.Fts.getCertificateByThumbprint("8474E0AF6E7F2F2A26D04D8386369CF2D7217023"));
                Assert.True(File.Exists(Path.Combine(dir, "In", "Processed", "EDBG_0001.sign")));
                // A file with an unknown prefix goes to In/Error together with a .error file
                // holding the reason.
                Assert.Equal("Неизвестный префикс файла", File.ReadAllText(Path.Combine(dir, "In", "Error", "ZZ_0001.xml.error")));

                // A later receipt with REZ_ES 1 updates the header, but the state reached through
                // the decision must not go back; sending the same ZZ file name again must not make
                // the run fail.
                serviceArchive(host, dir, "FTCBG_1481_0002.arj",
                    "KV_0002.xml", "<KVIT><ES>" + doc.filename + "</ES><REZ_ES>1</REZ_ES><DATE_KVIT>11/12/2026</DATE_KVIT><TIME_KVIT>10:00:00</TIME_KVIT></KVIT>",
                    "ZZ_0001.xml", "<X/>");
                exchange(host);
                Assert.Equal("EOD_UU", reload(doc).extState);
                Assert.Equal("1", reload(doc).getDocumentXmlNode().Attributes["REZ_ES"].Value);
            }
        }

        [Fact]
        public void FailedDecisionsAreAnsweredWithTheirCodes()
        {
            using (TestHost host = new TestHost())
            {
                string dir = exchangeDir(host);
                // Unlike the receipts test, the customs abonent has its certificate from the start
                // and no answer is queued.
                host.RegisterCert(host.Fts, "fts.cer");
                CourierDocument doc = sentGuarantee(host, GuaranteeTests.fillGuarantee);
                exchange(host);
                // Four decisions, each wrong in one way: 0011 signed and then altered, 0012
                // unsigned, 0013 naming an unknown guarantee GUID, 0014 carrying decision value 3.
                string d1 = decision("aaaaaaaa-0000-0000-0000-000000000011", doc.GUID, "1");
                serviceArchive(host, dir, "FTCBG_1481_0003.arj",
                    "+EDBG_0011.xml", d1,
                    "EDBG_0012.xml", decision("aaaaaaaa-0000-0000-0000-000000000012", doc.GUID, "1"),
                    "+EDBG_0013.xml", decision("aaaaaaaa-0000-0000-0000-000000000013", Guid.NewGuid().ToString(), "1"),
                    "+EDBG_0014.xml", decision("aaaaaaaa-0000-0000-0000-000000000014", doc.GUID, "3"));
                // Rewriting the staged copy after its .sign was made leaves the signature not
                // matching; the archive is deleted before repacking so arj builds it anew instead
                // of adding to the old one.
                File.WriteAllText(Path.Combine(host.Dir, "svc-FTCBG_1481_0003.arj", "EDBG_0011.xml"), d1.Replace("Отказ", "Отказ!"));
                File.Delete(Path.Combine(dir, "In", "FTCBG_1481_0003.arj"));
                arj("a -e \"" + Path.Combine(dir, "In", "FTCBG_1481_0003.arj") + "\" \"" + Path.Combine(host.Dir, "svc-FTCBG_1481_0003.arj") + "/*.*\"");
                exchange(host);

                // Codes traced to the cases above: altered 03, unsigned 02, unknown guarantee 99,
                // decision value 3 gives 01; none of them changes the guarantee's state.
                Assert.Equal("03", receiptCode("EDBG_0011.xml"));
                Assert.Equal("02", receiptCode("EDBG_0012.xml"));
                Assert.Equal("99", receiptCode("EDBG_0013.xml"));
                Assert.Equal("01", receiptCode("EDBG_0014.xml"));
                Assert.Null(reload(doc).extState);
            }
        }

        [Fact]
        public void ArchiveThatCannotBeUnpackedIsAnsweredWithArchiveError()
        {
            using (TestHost host = new TestHost())
            {
                string dir = exchangeDir(host);
                Directory.CreateDirectory(Path.Combine(dir, "In"));
                // A text file under an archive name cannot be unpacked.
                File.WriteAllText(Path.Combine(dir, "In", "FTCBG_1481_0009.arj"), "не архив");
                host.Gui.Answers.Enqueue(true);
                exchange(host);

                // The answer is a document with code ОшибкаАрхива, named ERR plus the archive's
                // base name with .xml, left in state CRYPTED with KOD_ERR 06, and the bad archive
                // is removed from In.
                CourierDocument answer = AGenericDBRecord.get<CourierDocument>("DOC_CODE='ОшибкаАрхива'");
                Assert.Equal("ERRFTCBG_1481_0009.xml", answer.filename);
                Assert.Equal("CRYPTED", answer.state);
                Assert.Contains("<KOD_ERR>06</KOD_ERR>", Encoding.UTF8.GetString(answer.getDocContent()));
                Assert.False(File.Exists(Path.Combine(dir, "In", "FTCBG_1481_0009.arj")));
            }
        }
    }
}
