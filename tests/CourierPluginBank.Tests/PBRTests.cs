/*
 * Tests support for Bank of Russia (ПБР) XML signatures in PBRCryptUtils, the folder exchange run
 * by CBRExchangeForm, and signature reporting for imported payment documents. The signed helper
 * makes the test signatures itself. For an ED101 root, or for each child of a PacketEPD root, it
 * signs the node's canonical form with a detached SHA-256 CMS signature and puts the base64 result
 * in as a dsig:SigValue first child. Certificates are loaded from testdata, and trust adds one to
 * the current user's Root store so chain checks accept it. Amounts are changed after signing to
 * force verification failures, and the resulting messages are read from TestGUI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.standard_actions;
using CourierPluginBank.forms;
using CourierPluginBank.util;
using Xunit;

namespace CourierPluginBank.Tests
{
    public class PBRTests
    {
        /// <summary>
        /// ED101 is one signed-as-root document. PACKET holds two ED101 children with Sum 1 and 2,
        /// and later tests change Sum="2" so only the second child's signature breaks.
        /// </summary>
        const string ED101 = "<ED101 xmlns=\"urn:cbr-ru:ed:v2.0\" EDNo=\"1\" Sum=\"10000\"><Payer INN=\"7707083893\"/></ED101>";
        const string PACKET = "<PacketEPD xmlns=\"urn:cbr-ru:ed:v2.0\" EDNo=\"5\"><ED101 EDNo=\"6\" Sum=\"1\"/><ED101 EDNo=\"7\" Sum=\"2\"/></PacketEPD>";

        private static X509Certificate2 cert(string file)
        {
            // The test pfx files are opened with an empty password.
            return new X509Certificate2(TestHost.TestFile(file), "");
        }

        /// <summary>
        /// ЭП ПБР, сделанная RSA/SHA-256: SigValue с отсоединенной подписью канонической формы каждого подписываемого узла
        /// </summary>
        public static byte[] signed(string xml, X509Certificate2 signer)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // For a packet, every child node is signed on its own. These constants have no
            // whitespace between elements, so the list holds only the ED101 elements. EndsWith
            // also matches a prefixed root name.
            List<XmlNode> nodes = doc.DocumentElement.Name.EndsWith("PacketEPD") ? doc.DocumentElement.ChildNodes.Cast<XmlNode>().ToList() : new List<XmlNode> { doc.DocumentElement };
            foreach (XmlNode node in nodes)
            {
                // The signature is computed before SigValue is inserted, so the signed bytes never
                // contain SigValue and a verifier has to strip it before checking. The true flag
                // makes the signature detached, with no content inside.
                SignedCms cms = new SignedCms(new ContentInfo(PBRCryptUtils.canonicalizeXmlNode(node)), true);
                // This OID is SHA-256, which replaces the default digest of CmsSigner.
                cms.ComputeSignature(new CmsSigner(signer) { DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1") });
                XmlElement sig = doc.CreateElement("dsig", "SigValue", "urn:cbr-ru:dsig:v1.1");
                sig.InnerText = Convert.ToBase64String(cms.Encode());
                // In a packet, SigValue goes inside each ED101 and the PacketEPD root gets none.
                node.InsertBefore(sig, node.FirstChild);
            }
            return Encoding.UTF8.GetBytes(doc.OuterXml);
        }

        private static void trust(X509Certificate2 c)
        {
            X509Store root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            root.Open(OpenFlags.ReadWrite);
            // Rebuilding the certificate from RawData adds only the public certificate, without
            // the private key loaded from the pfx.
            root.Add(new X509Certificate2(c.RawData));
            root.Close();
        }

        [Fact]
        public void VerificationAcceptsGoodSignaturesAndRefusesBrokenOnes()
        {
            // The host is created only for its setup and disposal. verification itself uses no
            // host member.
            using (new TestHost()) verification();
        }

        private static void verification()
        {
            X509Certificate2 fts = cert("fts.pfx");
            trust(fts);
            List<X509Certificate2> known = new List<X509Certificate2> { new X509Certificate2(fts.RawData) };
            // Output and input are compared in canonical form, because verifySignedXml returns the
            // content without SigValue and with serialization that may differ.
            byte[] verified = PBRCryptUtils.verifySignedXml(signed(ED101, fts), known);
            Assert.Equal(PBRCryptUtils.canonicalizeXmlContent(Encoding.UTF8.GetBytes(ED101)), PBRCryptUtils.canonicalizeXmlContent(verified));
            // Decoding with code page 1251 is enough here because the text searched for is ASCII.
            Assert.DoesNotContain("SigValue", Encoding.GetEncoding(1251).GetString(PBRCryptUtils.verifySignedXml(signed(PACKET, fts), known)));
            // removeAllSignTagsAndCanonicalize strips the signatures without checking them and
            // gives the same canonical bytes as the unsigned packet.
            Assert.Equal(PBRCryptUtils.canonicalizeXmlContent(Encoding.UTF8.GetBytes(PACKET)), PBRCryptUtils.removeAllSignTagsAndCanonicalize(signed(PACKET, fts)));

            // Only the second child's Sum changes, so the error must name ED101#2 and not ED101#1,
            // which shows each child is checked separately.
            string changed = Encoding.UTF8.GetString(signed(PACKET, fts)).Replace("Sum=\"2\"", "Sum=\"3\"");
            Exception e = Assert.ThrowsAny<Exception>(() => PBRCryptUtils.verifySignedXml(Encoding.UTF8.GetBytes(changed), known));
            Assert.Contains("ED101#2", e.Message);
            Assert.DoesNotContain("ED101#1", e.Message);
            // The signature is valid, but the given list holds only bank.cer, not the signer, so
            // the check fails.
            e = Assert.ThrowsAny<Exception>(() => PBRCryptUtils.verifySignedXml(signed(ED101, fts), new List<X509Certificate2> { cert("bank.cer") }));
            Assert.Contains("Ошибка проверки ЭЦП", e.Message);
            // An unsigned root is refused with a message that names the root tag.
            e = Assert.ThrowsAny<Exception>(() => PBRCryptUtils.verifySignedXml(Encoding.UTF8.GetBytes(ED101), known));
            Assert.Contains("в корневом тэге ED101: Не обнаружено тэга SigValue", e.Message);
        }

        [Fact]
        public void FolderRunEnvelopesVerifiesAndMovesFailuresToError()
        {
            using (TestHost host = new TestHost())
            {
                // The bank gets a signing key. The Bank of Russia abonent gets fts.cer for
                // checking incoming files, and that certificate is also trusted for chain
                // building.
                host.RegisterCert(host.Bank, "bank.pfx");
                CourierAbonent cbr = new CourierAbonent { Name = "Банк России", type = "ПБР", code = "044525000" };
                cbr.insert();
                host.RegisterCert(cbr, "fts.cer");
                trust(cert("fts.cer"));
                // Layout: files directly in Out are signed, Out/ToSend files are enveloped, and In
                // files are verified.
                string dir = Path.Combine(host.Dir, "pbr");
                Directory.CreateDirectory(Path.Combine(dir, "Out", "ToSend"));
                Directory.CreateDirectory(Path.Combine(dir, "In"));
                File.WriteAllText(Path.Combine(dir, "Out", "ED101_1.xml"), ED101);
                File.WriteAllText(Path.Combine(dir, "Out", "ToSend", "PacketEPD_1.xml"), PACKET);
                File.WriteAllBytes(Path.Combine(dir, "In", "ED101_2.xml"), signed(ED101, cert("fts.pfx")));

                CBRExchangeForm form = new CBRExchangeForm();
                form.Controls.Find("ExchangeDirEdit", true)[0].Text = dir;
                // StartBtn_Click is a non-public handler, so it is called by reflection with a
                // null sender, the same way the button would run it.
                Action start = () => typeof(CBRExchangeForm).GetMethod("StartBtn_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                start();

                // Signing the Out file fails with this hash-algorithm message, and the file moves
                // to Out/Error.
                Assert.True(File.Exists(Path.Combine(dir, "Out", "Error", "ED101_1.xml")));
                Assert.Contains("is not a known hash algorithm", host.Gui.All);
                XmlDocument envelope = new XmlDocument();
                envelope.Load(Path.Combine(dir, "Out", "Enveloped", "PacketEPD_1.xml"));
                Assert.Equal("SigEnvelope", envelope.DocumentElement.LocalName);
                // The envelope's sen:Object holds the base64 of the original packet text,
                // unchanged.
                Assert.Equal(PACKET, Encoding.UTF8.GetString(Convert.FromBase64String(envelope.DocumentElement["sen:Object"].InnerText)));
                Assert.False(File.Exists(Path.Combine(dir, "Out", "ToSend", "PacketEPD_1.xml")));
                // A verified incoming file moves to In/Processed with its SigValue elements
                // removed.
                Assert.DoesNotContain("SigValue", File.ReadAllText(Path.Combine(dir, "In", "Processed", "ED101_2.xml")));

                // Second run: the incoming amount is changed after signing. The directory made at
                // the envelope's target path stops the envelope from being written.
                File.WriteAllText(Path.Combine(dir, "In", "ED101_3.xml"), Encoding.UTF8.GetString(signed(ED101, cert("fts.pfx"))).Replace("10000", "20000"));
                File.WriteAllText(Path.Combine(dir, "Out", "ToSend", "PacketEPD_2.xml"), PACKET);
                Directory.CreateDirectory(Path.Combine(dir, "Out", "Enveloped", "PacketEPD_2.xml"));
                start();
                // A failed envelope goes to an Error folder under ToSend, while failed Out files
                // go to Out/Error.
                Assert.True(File.Exists(Path.Combine(dir, "Out", "ToSend", "Error", "PacketEPD_2.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "In", "Error", "ED101_3.xml")));
                Assert.Contains("Ошибка проверки подписи файла ED101_3.xml", host.Gui.All);

                // Show is needed for Close to raise the closing events. A shown modeless form is
                // disposed on Close, so IsDisposed being false shows the close was cancelled while
                // UpperBox was disabled.
                form.Show();
                form.Controls.Find("UpperBox", true)[0].Enabled = false; // обмен идет
                form.Close();
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void PaymentDocumentSignaturesAreReportedAndSigningStopsOnGost()
        {
            using (TestHost host = new TestHost())
            {
                host.Bank.type = "КлиентБР";
                host.Bank.update();
                host.RegisterCert(host.Bank, "bank.pfx");
                host.RegisterCert(host.Bank, "fts.cer");
                trust(cert("fts.cer"));
                string file = Path.Combine(host.Dir, "PacketEPD_7.xml");
                File.WriteAllText(file, PACKET);
                int id = host.Engine.PluginsManager.createDerived<StandardImportDocAction>().execute("ПБР", "ПлатежноеПоручение", file).Value;
                CourierDocument doc = AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", id);
                // Both signatures are stored directly. "Верная" signs the exact packet, and
                // "Чужая" signs a copy with Sum 1 changed to 9, so it cannot match the stored
                // content.
                new CourierSignature { DocId = id, Flags = 1, FIO = "Верная", File = signed(PACKET, cert("fts.pfx")) }.insert();
                new CourierSignature { DocId = id, Flags = 1, FIO = "Чужая", File = signed(PACKET.Replace("Sum=\"1\"", "Sum=\"9\""), cert("fts.pfx")) }.insert();

                // Both results are expected in one message, the last one shown.
                host.Engine.PluginsManager.getPlugin<DefaultSignDocPlugin>(doc).checkAndShowDocSignatures();
                Assert.Contains("Корректная ЭП Верная", host.Gui.Messages.Last());
                Assert.Contains("Некорректная ЭП Чужая", host.Gui.Messages.Last());

                // Signing with the bank key fails, returns false, and shows the hash-algorithm
                // error.
                Assert.False(doc.getDocPlugin().signDoc());
                Assert.Contains("is not a known hash algorithm", host.Gui.Messages.Last());
            }
        }
    }
}
