/*
 * Signs and checks documents of type "ПБР" by delegating to PBRCryptUtils XML signing. Checking
 * verifies a signature against the sender's client signing certificates, then canonicalizes the
 * stored document and the verified content. It compares the two, first by length and then byte by
 * byte, and throws on the first difference. checkAndShowDocSignatures runs that check for each
 * signature of the current document and shows all the results in one message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using Courier.NET.engine;
using Courier.NET.DB;
using Courier.NET.docplugins;

using RennefenLib.GUI;

using CourierPluginBank.util;
using RennefenLib.engine;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin]
    public class SignPBRDocPlugin : DefaultSignDocPlugin
    {
        /// <summary>
        /// base.init runs first so that the document type and sign flags set here replace whatever
        /// the base class assigns.
        /// </summary>
        protected override void init()
        {
            base.init();
            docType = "ПБР";
            permittedSignFlags = PERMITED_SIGN_FLAG_CLIENT;
        }

        protected override byte[] signFile(byte[] docContent, X509Certificate2 cert)
        {
            return PBRCryptUtils.signXml(docContent, cert);
        }

        protected override void checkSignature(byte[] docContent, CourierSignature signature)
        {
            // Only certificates of the document's sender that carry the client signing flag are
            // accepted, matching permittedSignFlags set in init.
            List<CourierCert> certsOwner = document.sender.getCertificatesForSigning(PERMITED_SIGN_FLAG_CLIENT, true);

            // verifySignedXml returns the content that is compared against the stored document
            // below; a failed verification surfaces as an exception to the caller.
            byte[] verifiedDocContent = PBRCryptUtils.verifySignedXml(signature.File, PBRCryptUtils.getX509CertsList(certsOwner, false));

            // Both sides are canonicalized so that XML serialization differences do not count as a
            // mismatch.
            byte[] docContentCanonical = PBRCryptUtils.canonicalizeXmlContent(docContent);
            byte[] verifiedDocContentCanonical = PBRCryptUtils.canonicalizeXmlContent(verifiedDocContent);

            if (GenericArmEngine.devMode)
            {
                File.WriteAllBytes(Application.StartupPath + "/tmp" + "/content.xml", docContentCanonical);
                File.WriteAllBytes(Application.StartupPath + "/tmp" + "/signedNoSigns.xml", verifiedDocContentCanonical);
                MessageBox.Show("Сравниваемые файлы в tmp!");
            }

            // Checking length first guarantees the loop below can index both arrays with the same
            // i.
            if (docContentCanonical.Length != verifiedDocContentCanonical.Length) throw new Exception("Подписанный и исходный документ отличаются длиной (" + docContentCanonical.Length + " против " + verifiedDocContentCanonical.Length + ")");

            // Positions in the message are 1-based: a difference at index 0 is reported as
            // position 1.
            for (int i = 0; i < docContentCanonical.Length; i++)// побайтное сравнение
                if (docContentCanonical[i] != verifiedDocContentCanonical[i])
                    throw new Exception("Побайтное расхождение в позиции " + (i + 1));
        }

        public override void checkAndShowDocSignatures()
        {
            StringBuilder sb = new StringBuilder("Результаты проверки ЭП:\r\n");
            List<CourierSignature> signatures = document.getSignatures(false, false);

            // An empty signature list produces only this line, and the document content is never
            // loaded.
            if (signatures.Count == 0) sb.AppendLine("Подписей не обнаружено!");
            else
            {
                // The content is read once and reused for every signature.
                byte[] docContent = document.getDocContent();

                foreach (CourierSignature signature in signatures)
                {
                    // Each signature is checked on its own, so one failure is recorded as
                    // "Некорректная ЭП" with the exception text and the loop continues.
                    try
                    {
                        checkSignature(docContent, signature);
                        sb.AppendLine("Корректная ЭП " + signature.FIO + " " + signature.CertThumbprint);
                    }
                    catch (Exception ex)
                    {
                        sb.AppendLine("Некорректная ЭП " + signature.FIO + " " + signature.CertThumbprint + ": " + ex.Message);
                    }
                }
            }
            Courier.NET.GUI.CourierGUI.Instance.showMessage(sb.ToString());
        }

    }


}
