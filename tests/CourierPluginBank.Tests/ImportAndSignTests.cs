/*
 * Checks document import through StandardImportDocAction and signing through the document plugin,
 * each test in its own TestHost. Import files are made from the XML content of a guarantee built
 * by GuaranteeTests.create with fillGuarantee, with its ИдДокум attribute replaced so each test
 * sets the GUID. The tests check stored document fields, refusal of duplicates by file name and by
 * ИдДокум, and the yes/no prompt for files with schema errors, answered through TestGUI.Answers.
 * They also check signing with a registered certificate and without one. User-facing messages are
 * read back from host.Gui.Messages.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Text;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.standard_actions;
using Xunit;

namespace CourierPluginBank.Tests
{
    public class ImportAndSignTests
    {
        /// <summary>
        /// Файл гарантии для импорта: XML созданной формой гарантии с другим ИдДокум
        /// </summary>
        private static string guaranteeFile(TestHost host, string name, string guid)
        {
            string xml = Encoding.UTF8.GetString(GuaranteeTests.create(host, GuaranteeTests.fillGuarantee).getDocContent());
            // The pattern needs a non-empty value, so an empty ИдДокум="" would be left unchanged
            // and the file would keep it.
            xml = System.Text.RegularExpressions.Regex.Replace(xml, "ИдДокум=\"[^\"]+\"", "ИдДокум=\"" + guid + "\"");
            // The file goes into host.Dir, so TestHost.Dispose removes it with the rest of the
            // data catalog.
            string path = Path.Combine(host.Dir, name);
            File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// Returns the new DOC_ID, or null when the import is refused, as the duplicate and
        /// schema-error cases assert.
        /// </summary>
        private static int? import(TestHost host, string type, string code, string file)
        {
            return host.Engine.PluginsManager.createDerived<StandardImportDocAction>().execute(type, code, file);
        }

        [Fact]
        public void GuaranteeFileIsImportedOnceByNameAndByGuid()
        {
            using (TestHost host = new TestHost())
            {
                // The name contains 1481, the same value TestHost gives the bank as
                // subjectIdentifier.
                string file = guaranteeFile(host, "ESBG_1481_20261201_900.xml", "11111111-2222-3333-4444-555555555555");
                // Value throws if import returned null, so a refused first import fails the test
                // here rather than at a later assertion.
                CourierDocument doc = AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", import(host, "ФТСБГ", "Гарантия", file).Value);
                Assert.Equal("11111111-2222-3333-4444-555555555555", doc.GUID);
                Assert.Equal("ESBG_1481_20261201_900.xml", doc.filename);
                // The receiver is the FTS abonent created by TestHost, not the bank that imports
                // the file.
                Assert.Equal(host.Fts.Id, doc.receiverAbnId);
                Assert.Equal("CHECKED", doc.state);
                Assert.Equal("Уведомление о выдаче банковской гарантии №БГ-2026/001 от 01.12.2026 на сумму 1500000.00", doc.description);
                var headers = doc.getDocumentXmlNode().Attributes;
                Assert.Equal("БГ-2026/001", headers["НомерГарант"].Value);
                Assert.Equal("01.12.2027", headers["СрокДейст"].Value);
                Assert.Equal("IMPORTED", headers["Источник"].Value);

                // The same path imported again returns null, and the last message names the
                // file-name duplicate.
                Assert.Null(import(host, "ФТСБГ", "Гарантия", file));
                Assert.Contains("Документ с таким именем файла уже импортирован", host.Gui.Messages.Last());
                // The copy has a new name but the same ИдДокум, so only the GUID check can refuse
                // it.
                File.Copy(file, Path.Combine(host.Dir, "ESBG_1481_20261201_901.xml"));
                Assert.Null(import(host, "ФТСБГ", "Гарантия", Path.Combine(host.Dir, "ESBG_1481_20261201_901.xml")));
                Assert.Contains("Документ с таким ИдДокум уже существует", host.Gui.Messages.Last());
            }
        }

        [Fact]
        public void FileWithSchemaErrorsIsImportedOnlyWhenUserAgrees()
        {
            using (TestHost host = new TestHost())
            {
                string file = guaranteeFile(host, "ESBG_1481_20261201_902.xml", "22222222-2222-3333-4444-555555555555");
                // Removing the НомерГарант attribute makes the file fail schema checks. The search
                // text must match the number fillGuarantee writes, which the previous test
                // asserts.
                File.WriteAllText(file, File.ReadAllText(file).Replace("НомерГарант=\"БГ-2026/001\"", ""));
                // The count before the import proves that a refused import leaves no record
                // behind.
                int before = AGenericDBRecord.select<CourierDocument>("DOC_ID>0").Count;
                // ask() dequeues one answer per question, so the answer must be queued before the
                // import that asks. An empty queue throws.
                host.Gui.Answers.Enqueue(false);
                Assert.Null(import(host, "ФТСБГ", "Гарантия", file));
                Assert.Contains("В файле обнаружены ошибки", host.Gui.Messages.Last());
                Assert.Equal(before, AGenericDBRecord.select<CourierDocument>("DOC_ID>0").Count);
                host.Gui.Answers.Enqueue(true);
                // Agreeing imports the file, but in state DRAFT instead of CHECKED.
                Assert.Equal("DRAFT", AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", import(host, "ФТСБГ", "Гарантия", file).Value).state);
            }
        }

        [Fact]
        public void GuaranteeIsSignedWithCertificateOrOnlyMarkedCrypted()
        {
            using (TestHost host = new TestHost())
            {
                // Gives the local organization a certificate with a private key, which signDoc
                // uses below.
                host.RegisterCert(host.Bank, "bank.pfx");
                CourierDocument doc = GuaranteeTests.create(host, GuaranteeTests.fillGuarantee);
                Assert.True(doc.getDocPlugin().signDoc());
                // Reloaded from the database because the state written by signDoc is read from
                // there.
                doc = AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", doc.Id);
                Assert.Equal("CRYPTED", doc.state);
                CourierSignature signature = doc.getSignatures(false, false).Single();
                SignedCms cms;
                // Verifies the stored detached signature against the current document content.
                CryptUtils.checkDetachedSignature(doc.getDocContent(), signature.File, out cms);
                Assert.Equal("Test bank signer", signature.FIO);

                // With NoSignCertFTS set, a new guarantee is already CRYPTED. signDoc still
                // returns true but adds no signature.
                host.Bank.setExtProperty("NoSignCertFTS", "1");
                doc = GuaranteeTests.create(host, GuaranteeTests.fillGuarantee);
                Assert.Equal("CRYPTED", doc.state);
                Assert.True(doc.getDocPlugin().signDoc());
                Assert.Equal("CRYPTED", AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", doc.Id).state);
                Assert.Empty(doc.getSignatures(false, false));
            }
        }

        [Fact]
        public void PaymentPacketIsImportedForBankOfRussiaClient()
        {
            using (TestHost host = new TestHost())
            {
                // The bank must be saved as КлиентБР before the ПБР import. The last assertion
                // finds this type on the recipient.
                host.Bank.type = "КлиентБР";
                host.Bank.update();
                string file = Path.Combine(host.Dir, "PacketEPD_0001.xml");
                // A minimal unsigned packet with a single ED101. The expected description is a
                // fixed text, not one taken from the content.
                File.WriteAllText(file, "<PacketEPD xmlns=\"urn:cbr-ru:ed:v2.0\" EDNo=\"1\"><ED101 EDNo=\"2\" Sum=\"100\"/></PacketEPD>");
                CourierDocument doc = AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", import(host, "ПБР", "ПлатежноеПоручение", file).Value);
                Assert.Equal("PacketEPD_0001.xml", doc.filename);
                Assert.Equal("Платежное поручение", doc.description);
                Assert.Equal("КлиентБР", doc.recipient.type);
            }
        }
    }
}
