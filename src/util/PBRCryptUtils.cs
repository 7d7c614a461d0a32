/*
 * Signs and verifies XML with detached CMS signatures embedded as dsig:SigValue elements. signXml
 * and verifySignedXml pick the signed units the same way: a root whose name ends in PacketEPD has
 * each direct child handled separately, and any other root is handled whole. Signing canonicalizes
 * a unit with C14N, signs those bytes through sign and inserts the Base64 result as the unit's
 * first child. Verification removes that SigValue, canonicalizes what remains and checks it with
 * checkSignature and against a known certificate list. Output documents are serialized in code
 * page 1251.
 */
using Courier.NET.DB;
using Courier.NET.engine;
using RennefenLib.engine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.Pkcs;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Courier.NET.GUI;
using RennefenLib.GUI;
using RennefenLib.util;

namespace CourierPluginBank.util
{
    public class PBRCryptUtils
    {
        /// <summary>
        /// Local name of the signature element. With DSIG_PREFIX it forms the dsig:SigValue name
        /// that checkXmlNodeSignature looks up.
        /// </summary>
        public const string SIG_VALUE_TAG = "SigValue";
        public const string DSIG_PREFIX = "dsig";

        //Под каждый тэг, подлежащий подписанию, вставляем первым дочерним тэг SigValue с подписью.
        //Для пакетов (PacketEPD) подписываем каждый из тэгов пакета РАЗДЕЛЬНО (на 1-м уровне иерархии структуры пакета),
        //для остальных документов - корневой тэг целиком.
        public static byte[] signXml(byte[] content, X509Certificate2 cert)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(content));
            // Name includes any prefix, so EndsWith also treats a root such as x:PacketEPD as a
            // packet.
            if (!doc.DocumentElement.Name.EndsWith("PacketEPD"))
            {
                signXmlNode(cert, doc.DocumentElement);
            }
            else
            {
                XmlNodeList nodesArray = doc.DocumentElement.ChildNodes;
                // Inserting SigValue inside a child does not change the root's ChildNodes, so the
                // loop over this live list is not disturbed.
                foreach (XmlNode node in nodesArray)
                {
                    signXmlNode(cert, node);
                }
            }

            byte[] retArray = serialize(doc);
            RennefenLogger.info("Файл с подписями:\r\n" + doc.OuterXml);
            // In dev mode the signed bytes go to a uniquely named temp file. If the user answers
            // Yes, the file is reread, so edits made before confirming replace the returned bytes.
            if (GenericArmEngine.devMode)
            {
                string tmpFileName = Application.StartupPath + "/tmp/xmlSigned" + TextUtils.getGUIDNoDashes() + ".xml";
                File.WriteAllBytes(tmpFileName, retArray);
                if (CourierGUI.Instance.showConfirmDlgYesNo("Хотите внести изменения в файл подписи " + tmpFileName + "?\r\n(Внесите их до нажатия кнопки <Да>)"))
                {
                    retArray = File.ReadAllBytes(tmpFileName);
                }
            }
            return retArray;
        }

        //Подписывает массив байтов указанным сертификатом. На выходе - обычный DER-кодированный массив байтов
        //content - подлежащие подписанию данные
        //myCert - сертификат подписанта
        //signedCms - сюда будет записан результат (массив бинарный данных, который надо кодировать или нет)
        public static byte[] sign(byte[] content, X509Certificate2 myCert, out SignedCms signedCms)
        {
            // A null certificate fails here with a readable message instead of inside CmsSigner.
            if (myCert == null) throw new Exception("Не задан или не обнаружен сертификат подписи (возможно, он случайно удален из хранилища Личные)");
            ContentInfo contentInfo = new ContentInfo(content);
            // Detached mode means the encoded CMS holds only the signature. A verifier must supply
            // the same canonicalized bytes as content.
            signedCms = new SignedCms(contentInfo, true); // detached: true
            CmsSigner cmsSigner = new CmsSigner(myCert);
            // The signer certificate is left out of the CMS and identified by issuer and serial
            // number. That is why checkXmlNodeSignature must cope with a null si.Certificate and
            // checkSignature passes its own certificates.
            cmsSigner.IncludeOption = X509IncludeOption.None;
            // The digest is fixed by OID, and the installed crypto provider must support it for
            // ComputeSignature to succeed.
            cmsSigner.DigestAlgorithm = new System.Security.Cryptography.Oid("1.2.643.7.1.1.2.2");
            cmsSigner.SignerIdentifierType = SubjectIdentifierType.IssuerAndSerialNumber;
            try
            {
                // The second argument is silent mode. When FixContainerPinPrompt is off, signing
                // is first tried without a PIN prompt.
                signedCms.ComputeSignature(cmsSigner, !CryptUtils.FixContainerPinPrompt);
            }
            catch (Exception ex)
            {
                // A silent failure is retried once with prompting allowed, and the user is warned.
                // If prompting was already allowed, a new Exception is thrown that keeps only the
                // original message.
                if (!CryptUtils.FixContainerPinPrompt) //пробуем все же запросить PIN
                {
                    RennefenLogger.warn("Ошибка подписи с параметром Silent: " + ex.Message + ", пробуем без него...");
                    signedCms.ComputeSignature(cmsSigner, false);
                    GenericArmGUI.getInstance().showWarningMessage("Документ удалось подписать лишь при включенной опции запроса пин-кода контейнера. Если это предупреждение будет возникать и дальше, зайдите в Настройки и включите опцию \"Выводить окно ввода PIN\".");
                }
                else throw new Exception(ex.Message);
            }
            return signedCms.Encode();
        }

        private static byte[] serialize(XmlDocument xml)
        {
            MemoryStream mem = new MemoryStream();
            // Close flushes the writer before the buffer is read. MemoryStream.ToArray still
            // returns the data after the stream is closed.
            XmlTextWriter txtWriter = new XmlTextWriter(mem, Encoding.GetEncoding(1251));
            xml.WriteTo(txtWriter);
            txtWriter.Close();
            return mem.ToArray();
        }

        //signNode - кусок XML, подлежащий подписанию и вставке дочернего тега SigValue. Имеет имя подписываемого тега, внутри - один или более тэгов для подписания
        private static void signXmlNode(X509Certificate2 cert, XmlNode signNode)
        {
            // The bytes are canonicalized before SigValue is inserted, so the signature covers the
            // unit without it. checkXmlNodeSignature rebuilds the same bytes after removing
            // SigValue.
            byte[] content = canonicalizeXmlNode(signNode); //о каноникализации: http://www.rsdn.ru/article/security/xmldsig2.xml
            if (GenericArmEngine.devMode) File.WriteAllBytes(Application.StartupPath + "/tmp/canonicalizedTag" + TextUtils.getGUIDNoDashes() + ".xml", content);
            SignedCms cms;
            byte[] signature = sign(content, cert, out cms);
            File.WriteAllBytes(Application.StartupPath + "/tmp/signature" + TextUtils.getGUIDNoDashes() + ".sgn", signature);
            // InsertLineBreaks wraps the Base64 text into lines. Convert.FromBase64String ignores
            // those breaks during verification.
            string base64Str = Convert.ToBase64String(signature, Base64FormattingOptions.InsertLineBreaks);
            // The element is created in the dsig prefix and namespace, so it serializes as
            // dsig:SigValue, the prefixed name the verifier searches for.
            XmlElement resultTag = signNode.OwnerDocument.CreateElement(DSIG_PREFIX, SIG_VALUE_TAG, "urn:cbr-ru:dsig:v1.1");
            resultTag.InnerText = base64Str;
            // A unit with children gets SigValue as its first child. A unit without children gets
            // it appended as its only child.
            if (signNode.HasChildNodes) //обычный случай: подпись тега не самого нижнего уровня
                signNode.InsertBefore(resultTag, signNode.ChildNodes[0]);
            else //тэг самого нижнего уровня с передаваемыми данными
                signNode.AppendChild(resultTag);

        }

        //на входе - xml-объект, на выходе - массив каноникализованных данных (кроме того, что надо подписать, это включает также и сам подписываемый тег, т.е. content типа <ABC>dqfdfqf</ABC>
        public static byte[] canonicalizeXmlContent(byte[] xmlDocContent)
        {
            // Delegates to canonicalizeXmlNode on the root without removing anything, so any
            // SigValue already present stays in the output.
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(xmlDocContent));
            return canonicalizeXmlNode(doc.DocumentElement);
        }

        //Проверка подписей: для пакета - в каждом тэге первого уровня, иначе - в корневом тэге.
        //Проверенный тэг SigValue вырезается из узла, подпись проверяется по тому, что осталось. На выходе - документ без проверенных тэгов SigValue
        public static byte[] verifySignedXml(byte[] signedDocContent, List<X509Certificate2> knownCerts)
        {
            // This flag changes only in the non-packet branch. Packet failures are detected
            // through the collected error text alone.
            bool rootSignatureValid = true;
            StringBuilder errors = new StringBuilder();
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(signedDocContent));
            if (!doc.DocumentElement.Name.EndsWith("PacketEPD"))
            {
                try
                {
                    checkXmlNodeSignature(doc.DocumentElement, knownCerts);
                }
                catch (Exception ex)
                {
                    RennefenLogger.error("Ошибка проверки ЭП", ex);
                    rootSignatureValid = false;
                    errors.AppendLine("Ошибка проверки ЭП в корневом тэге " + doc.DocumentElement.Name + ": " + ex.Message);
                }
            }
            else
            {
                // The counter starts from 1 for the first child, so a failure in the third child
                // reads Name#3. Every child is checked even after a failure, so all errors are
                // reported together.
                int i = 0;
                XmlNodeList xmlNodeSigns = doc.DocumentElement.ChildNodes;
                foreach (XmlNode signNode in xmlNodeSigns)
                {
                    try
                    {
                        i++;
                        checkXmlNodeSignature(signNode, knownCerts);
                    }
                    catch (Exception ex)
                    {
                        RennefenLogger.error("Ошибка проверки ЭП", ex);
                        errors.AppendLine("Ошибка проверки ЭП в тэге " + signNode.Name + "#" + i + ": " + ex.Message);
                    }
                }
            }
            string errorString = errors.ToString();
            // Any collected error throws with all messages joined. Otherwise the document, now
            // without the checked SigValue elements, is serialized and returned.
            if (!rootSignatureValid || !string.IsNullOrEmpty(errorString))
                throw new Exception("Ошибка проверки ЭЦП: " + errorString);
            return serialize(doc);
        }

        private static void checkXmlNodeSignature(XmlNode signNode, List<X509Certificate2> knownCerts)
        {
            // If no SigValue is found, the child names are logged in dev mode and the unit fails.
            XmlNode sign = XmlUtil.getFirstSubnodeByTag(signNode, DSIG_PREFIX + ":" + SIG_VALUE_TAG); //получаем первый (должен быть единственный) подузел c SigValue
            if (sign == null)
            {
                foreach (XmlNode child in signNode.ChildNodes)
                    RennefenLogger.infoDevMode("Вложенный тэг: " + child.Name);
                throw new Exception("Не обнаружено тэга SigValue внутри элемента, подлежащего подписанию!");
            }
            byte[] signature = Convert.FromBase64String(sign.InnerText);
            // Removal must come before canonicalization because the signature was made before
            // SigValue existed. It also changes the shared document that verifySignedXml later
            // serializes.
            sign.ParentNode.RemoveChild(sign); //вырезаем <SigValue>, вставленный ранее, чтобы подписать
            byte[] content = canonicalizeXmlNode(signNode);
            RennefenLogger.infoDevMode("Проверяем ЭЦП в тэге " + Encoding.UTF8.GetString(content));
            SignedCms cms;
            // checkSignature throws if the signature does not match the content. The loop below
            // additionally requires the signer to be in knownCerts.
            checkSignature(content, signature, knownCerts, out cms);
            SignerInfo si = cms.SignerInfos[0];
            // The cast expects an issuer-and-serial identifier, as sign sets. Any other identifier
            // type throws and fails the unit.
            X509IssuerSerial signerCertInfo = (X509IssuerSerial)si.SignerIdentifier.Value;
            RennefenLogger.warn("Не можем получить информацию о подписанте!");
            // With no embedded certificate, the identity becomes "serial issuer", the same shape
            // compared against each known certificate below. Otherwise the thumbprint is used.
            string thumbprint = si.Certificate != null ? si.Certificate.Thumbprint : signerCertInfo.SerialNumber + " " + signerCertInfo.IssuerName;
            bool foundIt = false;
            foreach (X509Certificate2 knownCert in knownCerts)
            {
                // Either the thumbprint or the serial-plus-issuer string must match, and the loop
                // stops at the first match.
                if (knownCert.Thumbprint.Equals(thumbprint) || thumbprint.Equals(knownCert.SerialNumber + " " + knownCert.IssuerName.Name))
                {
                    RennefenLogger.infoDevMode("Сравнили отпечаток и/или серийник подписанта с сертификатом из учетной записи (совпадение): " + thumbprint);
                    foundIt = true;
                    break;
                }
                else
                {
                    RennefenLogger.infoDevMode("Сравнили отпечаток и/или серийник подписанта с сертификатом из учетной записи (НЕСОВПАДЕНИЕ): " + thumbprint + " против " + knownCert.Thumbprint + " " + knownCert.SerialNumber + " " + knownCert.IssuerName.Name);
                }
            }
            if (!foundIt) throw new Exception("Сертификат с отпечатком/серийником " + thumbprint + " не обнаружен среди сертификатов подписанта");
        }

        public static byte[] canonicalizeXmlNode(XmlNode signNode)
        {
            XmlDocument tmpDoc = new XmlDocument();
            // Reloading the node's OuterXml into its own document makes it the root, so the
            // transform outputs only this element and its subtree.
            tmpDoc.LoadXml(signNode.OuterXml); //перезагружаем, чтобы сделать нормально вложенные узлы на вывод тэгом .GetOutput() ниже
            XmlDsigC14NTransform canonicalizedTransform = new XmlDsigC14NTransform();
            canonicalizedTransform.LoadInput(tmpDoc);
            // The C14N output stream is UTF-8. It is copied byte by byte until ReadByte returns
            // -1.
            Stream outputValue = (Stream)canonicalizedTransform.GetOutput(typeof(Stream));
            MemoryStream outputStream = new MemoryStream();
            int b = outputValue.ReadByte();
            while (b >= 0)
            {
                outputStream.WriteByte((byte)b);
                b = outputValue.ReadByte();
            }
            return outputStream.ToArray();
        }

        public static byte[] removeAllSignTagsAndCanonicalize(byte[] signedXmlContent)
        {
            XmlDocument tmpDoc = new XmlDocument();
            tmpDoc.Load(new MemoryStream(signedXmlContent));
            // Matches by local name and namespace at any depth, so the prefix does not matter.
            XmlNodeList sigValues = tmpDoc.GetElementsByTagName(SIG_VALUE_TAG, "urn:cbr-ru:dsig:v1.1");
            // The live node list is copied first, because removing nodes while iterating it would
            // skip elements.
            foreach (XmlNode sigValue in sigValues.Cast<XmlNode>().ToList())
            {
                sigValue.ParentNode.RemoveChild(sigValue);
            }
            // Yields the canonical bytes of the whole document without signatures, the same form
            // signXml signs for a non-packet root.
            return canonicalizeXmlNode(tmpDoc.DocumentElement);
        }
        
        //data - просто набор бинарных данных, подлежащий проверке подлинности подписи.
        // sign - отсоединённая подпись этих данных
        public static void checkSignature(byte[] data, byte[] sign, List<X509Certificate2> possibleCerts, out SignedCms cms)
        {
            // Detached mode: Decode pairs the signature with data as content, so verification runs
            // over exactly these bytes.
            cms = new SignedCms(new ContentInfo(data), true); // Detached: true
            cms.Decode(sign);
            RennefenLogger.infoDevMode("Информация о подписантах: ");
            // This loop only logs signer details. Each try/catch keeps a logging failure, such as
            // a non-issuer-serial identifier, from stopping verification.
            foreach (var signInfo in cms.SignerInfos)
            {
                RennefenLogger.infoDevMode(signInfo.SignerIdentifier.Value.ToString());
                try
                {
                    X509IssuerSerial signerCertInfo = (X509IssuerSerial)signInfo.SignerIdentifier.Value;
                    RennefenLogger.infoDevMode(signerCertInfo.SerialNumber + " " + signerCertInfo.IssuerName);
                }
                catch (Exception ex)
                {
                    RennefenLogger.warn(ex.Message);
                }
                try
                {
                    RennefenLogger.infoDevMode("Алгоритм хэширования: " + signInfo.DigestAlgorithm.FriendlyName + " " + signInfo.DigestAlgorithm.Value);
                }
                catch (Exception ex)
                {
                    RennefenLogger.warn(ex.Message);
                }
                if (signInfo.Certificate != null)
                    RennefenLogger.infoDevMode("Сертификат: " + signInfo.Certificate.Thumbprint);
            }
            // The possible certificates form the extra store, where the signer certificate is
            // looked up because sign does not embed it.
            X509Certificate2Collection extraStore = new X509Certificate2Collection(possibleCerts.ToArray());
            foreach (X509Certificate2 cert in extraStore)
                RennefenLogger.infoDevMode("Передаем сертификат в экстра-хранилище: " + cert.Thumbprint + " " + cert.SerialNumber);

            //сохранения для проверки в Дигитал Сигнер
            if (GenericArmEngine.devMode)
            {
                // In dev mode, data and signature are saved to a fixed folder, and a message box
                // blocks until it is dismissed.
                File.WriteAllBytes("c:\\rennefen\\1.xml", data);
                File.WriteAllBytes("c:\\rennefen\\1.sig", sign);
                System.Windows.Forms.MessageBox.Show("Данные и подпись сохранены в каталоге c:\\rennefen\\");
            }

            // Passing false means the signer certificate is validated as well as the signature, so
            // a correct signature from a certificate that fails validation still throws.
            cms.CheckSignature(extraStore, false);
        }

        //Получает по отпечаткам сертификаты из хранилища 'Другие пользователи'.
        //Не находит - пропускает сертификат, а при failIfMissing выбрасывает исключение.
        public static List<X509Certificate2> getX509CertsList(List<CourierCert> certs, bool failIfMissing = false)
        {
            var ret = new List<X509Certificate2>();
            foreach (CourierCert cert in certs)
            {
                // Only the CurrentUser AddressBook store is searched. A missing certificate is
                // skipped unless failIfMissing is set, so the list can be shorter than certs or
                // empty.
                var x509cert = CryptUtils.getCertFromStore(cert.Thumbprint, StoreName.AddressBook, StoreLocation.CurrentUser);
                if (x509cert != null)
                    ret.Add(x509cert);
                else if (failIfMissing)
                    throw new Exception("Сертификат с отпечатком " + cert.Thumbprint + " не найден в хранилище 'Другие пользователи'");
            }
            return ret;
        }
    }
}
