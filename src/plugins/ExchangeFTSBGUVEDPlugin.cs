/*
 * Handles an incoming FTS decision on a guarantee by checking it against an XSD, linking it by
 * GUID to the document that was sent, verifying its detached signature, and copying the decision
 * and reason headers into both documents while setting the original's extended state. An
 * FTSExceptionWithCode raised during these steps is stored in errCode and errMsg rather than
 * propagated. processExtra then builds a receipt through createConfirmation, which reads those
 * fields together with edSize. Exceptions of any other type leave processExtra before a receipt is
 * created.
 */
using ComitaLib.engine;
using Courier.NET.DB;
using Courier.NET.engine;
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Cryptography.Pkcs;
using CourierPluginBank.util;
using ComitaLib.util;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Плагин уведомления ФТС - входящее (решение о выдаче)
    /// Штатно обрабатывается только приемным комплексом.
    /// В этом "приемном комплексе" мы обрабатываем его только для подтверждения получения.
    /// </summary>
    [CourierDocPlugin]
    public class ExchangeFTSBGUVEDPlugin : ExchangeFTSBGDocPlugin
    {
        /// <summary>
        /// Result code and message for the receipt, set only in the catch of processExtra. "00"
        /// with an empty message means success, and createConfirmation derives the Результат header
        /// from whether errMsg is empty.
        /// </summary>
        string errCode = "00", errMsg = "";
        /// <summary>
        /// Byte length of the received content, reported in the receipt. It is recorded before any
        /// check so the receipt carries it even when a later step fails.
        /// </summary>
        int edSize = 0;

        /// <summary>
        /// Инициализация плагина
        /// </summary>
        protected override void init()
        {
            base.init();
            docType = "ФТСБГ";                  // тип документа
            code = "Решение";                   // код документа этого типа
            // Because a signature is required, checkSignature rejects a decision with no signature
            // file using code "02". Unregistered certificates are first passed to
            // handleUnknownCertificate.
            isSignatureNeeded = true;
            isHandlingUnknownCertificatesAllowed = true;
            docExchangeExtraSettingsTag = "FTS";
        }

        /// <summary>
        /// Продолжение обработки принятого файла
        /// </summary>
        /// <param name="content"></param>
        protected override void processExtra(byte[] content)
        {
            CourierDocument origDoc = null;

            try
            {
                edSize = content.Length;

                // xsd-проверка
                ComitaLogger.info("Обрабатываем входящее решение (EDBG) " + document.filename);
                // The schema check runs on the bytes passed in, and every schema error is joined
                // with line breaks into a single message with code "01".
                var xsdErrs = XmlUtil.xsdCheck(new MemoryStream(content), "XDesc/БанкГарантия_уведомления_v2_Schema.xsd");
                if (xsdErrs.Count > 0)
                    throw new FTSExceptionWithCode("Ошибка проверки по схеме:\r\n" + TextUtils.getCommaSeparatedList(xsdErrs, false, "\r\n"), "01");
                
                // Разбираем документ
                XmlDocument solutionXml = new XmlDocument();
                // Parsing and signature verification use the stored content from getDocContent
                // rather than the bytes passed in, so the detached signature is checked against
                // that stored content.
                content = document.getDocContent();
                solutionXml.Load(new MemoryStream(content));

                // Обнаруживаем исходный документ
                string idDoc = XmlUtil.getAttrValue(solutionXml.DocumentElement, "ИдИсхДокум");
                // The original is looked up by the ИдИсхДокум GUID, and a miss is reported with
                // code "99".
                origDoc = findOriginalDocument(idDoc);
                if (origDoc == null)
                    throw new FTSExceptionWithCode("Не обнаружен исходный документ по идентификатору " + idDoc, "99");

                // The link is saved before the signature check, so it remains even if the
                // signature is later rejected.
                document.relatedDocId = document.relatedOriginalDocId = origDoc.Id;
                document.update();

                ComitaLogger.info("Привязали к исходному " + origDoc.filename);

                // проверяем подпись
                try
                {
                    // An FTSExceptionWithCode is rethrown with its own code ("02" or "03"). Any
                    // other failure during verification is wrapped with code "03".
                    checkSignature(content);
                }
                catch (FTSExceptionWithCode)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new FTSExceptionWithCode("Ошибка проверки ЭЦП: " + ex.Message, "03");
                }

                // Получаем "решение" и "причину"
                string Reshenie = XmlUtil.getAttrValue(solutionXml.DocumentElement, "Решение");
                string Prichina = XmlUtil.getAttrValue(solutionXml.DocumentElement, "Причина");

                // Only the value "2" counts as acceptance. Any other value is handled as a
                // refusal.
                ok = Reshenie == "2";

                // Добавляем заголовки с этими данными и в текущий документ, и в исходный
                XmlNode x = document.getDocumentXmlNode();
                document.addXmlDocHeader(x, "Решение", Reshenie, true);
                document.addXmlDocHeader(x, "Причина", Prichina, true);
                document.updateDocContentXML(x.OwnerDocument);

                if (ok)
                {
                    // On acceptance the original gets state EOD_UU and an INFO history entry that
                    // points to this decision.
                    origDoc.updateDocExtState("EOD_UU");
                    origDoc.addDocHistoryItem("INFO", "MAIL", "Получено уведомление об приеме, документ ПРИНЯТ", document.Id);
                }
                else
                {
                    origDoc.updateDocExtState("EOD_ERROR");
                    origDoc.addDocHistoryItem("WARN", "MAIL", "Получено уведомление об отказе, документ ОТВЕРГНУТ", document.Id);
                    // On refusal the reason is logged as a separate warning entry with no linked
                    // document.
                    origDoc.addDocHistoryItem("WARN", "MAIL", Prichina);
                }

                // The original's headers are updated only when every earlier step has succeeded,
                // because any failure jumps to the catch.
                x = origDoc.getDocumentXmlNode();
                origDoc.addXmlDocHeader(x, "Решение", Reshenie, true);
                origDoc.addXmlDocHeader(x, "Причина", Prichina, true);
                origDoc.updateDocContentXML(x.OwnerDocument);
            }
            catch (FTSExceptionWithCode fex)
            {
                // Steps after the failing one are skipped, but a link already saved is kept, and
                // the receipt reports this code and message.
                errCode = fex.ErrorCode;
                errMsg = fex.Message;
            }
            // создаем квитанцию об успешном/неуспешном приеме постановления
            int kvitId = createConfirmation();

            // дублируем записью в журнал документа
            if (origDoc != null && kvitId != 0)
            {
                // The original's history mentions the receipt only when the original was found and
                // the receipt id is nonzero.
                origDoc.addDocHistoryItem("INFO", "MAIL", "Сформирована квитанция на полученное решение", kvitId);
            }
        }


        /// <summary>
        /// Генерация квитанции о приеме
        /// </summary>
        /// <returns></returns>
        private int createConfirmation()
        {
            // For example, a successful run keeps "00" and an empty message, so Результат is "0"
            // and no Ошибка header is added. A schema failure gives code "01", Результат "1" and
            // an Ошибка header holding the message.
            XmlDocument kvitDoc = FTSKvitGenerator.generateKvit("ED", document.filename, edSize, errCode, errMsg);

            byte[] kvitContent = XmlUtil.getXmlByteArray(kvitDoc, Encoding.UTF8, false);

            CourierDocument cdoc = new CourierDocument(engine.getDBConnection(), engine);
            // The receipt's file name is "K" plus the decision's file name. It goes from the local
            // organization back to whoever sent the decision.
            cdoc.init("ФТСБГ", "КвитанцияНаРешение", "", "K" + document.filename, "Квитанция на решение",
                    engine.LocalOrganization.Id,
                    document.sender.Id, "CRYPTED");

            XmlNode x = cdoc.getDocumentXmlNode();
            cdoc.addXmlDocHeader(x, "Результат", errMsg == "" ? "0" : "1", true);
            if (errMsg != "") cdoc.addXmlDocHeader(x, "Ошибка", errMsg, false);

            cdoc.isIncoming = false;
            cdoc.isServiceMessage = true;
            cdoc.transferDate = DateTime.Now;
            // The receipt copies the decision's original-document link, so it is only tied to the
            // guarantee when the lookup succeeded.
            cdoc.relatedOriginalDocId = document.relatedOriginalDocId;  // привязываем к исходному документу
            cdoc.relatedDocId = document.Id;
            // The insert comes first because its id is needed both to store the header XML and to
            // save the receipt bytes in the filestore. That id is what the method returns.
            int id = cdoc.insert();
            cdoc.updateDocContentXML(x.OwnerDocument);
            engine.Filestore.writeFile(id, cdoc.filename, kvitContent);

            return id;
        }

        protected override string generateDescriptionForIncoming()
        {
            return "Решение ФТС";
        }

        /// <summary>
        /// Проверка подписи документа
        /// </summary>
        protected virtual void checkSignature(byte[] content)
        {
            // With a signature required and no signature file present, the document is rejected
            // with code "02".
            if (signature == null && isSignatureNeeded)
                throw new FTSExceptionWithCode("Не обнаружен файл подписи!", "02");

            // Existing signature records are deleted and the headers are regenerated, so only the
            // record created below is attached to the document.
            document.deleteAllSignatures();
            document.updateDocContentXML(document.generateXmlHeaders());

            if (signature != null)
            {
                // СОЗДАЕМ ЗАПИСЬ ПОДПИСИ
                CourierSignature signRec = new CourierSignature();
                signRec.DocId = document.Id;
                signRec.File = signature;

                // тут все технические проверки
                SignedCms cms;
                // checkDetachedSignature verifies the signature over the content. The signer is
                // then taken to be the first certificate in the CMS.
                CryptUtils.checkDetachedSignature(content, signature, out cms);
                string thumbprint = cms.Certificates[0].Thumbprint;

                // ищем в базе сертификат подписи
                CourierCert knownCert = document.sender.getCertificateByThumbprint(thumbprint);
                var receivedCert = cms.Certificates[0];

                if (knownCert == null && isHandlingUnknownCertificatesAllowed)
                {
                    knownCert = handleUnknownCertificate(receivedCert, document.sender);
                }

                // An unregistered certificate only adds warnings, and an expiry failure is only
                // logged. The record gets zero rights, which causes rejection with code "03"
                // further down.
                if (knownCert == null)
                {
                    document.addDocHistoryItem("WARN", "MAIL", "Сертификат ЭП " + thumbprint
                        + " под файлом " + document.filename + " не зарегистрирован за контрагентом " + document.sender.Name + "]!");

                    // проверяем срок сертификата, если необходимо.
                    if (!engine.checkCertificate(receivedCert, true))
                    {
                        document.addDocHistoryItem("WARN", "MAIL", "Сертификат ЭП " + thumbprint +
                        " под файлом " + document.filename + " просрочен, данный факт игнорирован пользователем!");
                    }

                    // признаем подпись не имеющей полномочий
                    signRec.Flags = 0;
                    signRec.FIO = CryptUtils.getCommonName(receivedCert);
                }
                else
                {
                    // Проверка статуса сертификата в списке отозванных
                    if (knownCert.IsRevoked)
                        throw new FTSExceptionWithCode("Сертификат " + thumbprint + " более не числится за организацией (отозван)", "03");

                    // проверяем срок сертификата, если необходимо.
                    if (!engine.checkCertificate(knownCert, true))
                    {
                        document.addDocHistoryItem("WARN", "MAIL", "Сертификат ЭП " + thumbprint +
                        " под файлом " + document.filename + " просрочен, данный факт игнорирован пользователем!");
                    }

                    // признаем подпись имеющей полномочия, которые указаны в БД для данного сертификата
                    signRec.Flags = knownCert.SignRights;
                    signRec.FIO = knownCert.OwnerFIO;
                }

                // The record is inserted before the rights check, so a signature with zero rights
                // is still stored even though the document is then rejected.
                signRec.insert();

                if (signRec.Flags == 0)
                {
                    throw new FTSExceptionWithCode("Ошибка в полномочиях сертификата подписи", "03");
                }
            }
        }


        // поиск гарантии (исходного док-та)
        private CourierDocument findOriginalDocument(string idDoc)
        {
            // This finds a document in state SENT, sent by this decision's recipient, whose GUID
            // matches. Here @param1 is the GUID and @param2 is the recipient id.
            return CourierDocument.get<CourierDocument>(@"DOC_SENDER_ABN_ID=@param2 AND DOC_STATE='SENT' AND DOC_GUID=@param1",
                idDoc, document.recipient.Id);
        }
    }

}
