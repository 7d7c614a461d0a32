/*
 * Processes an FTS receipt for a single guarantee file. It reads the file name from ES, finds the
 * SENT document with that name sent by this receipt's recipient, and links the two. It then writes
 * the receipt date and time and the REZ_ES value as headers into both documents and ranks the
 * original's state as ACCEPTED or REJECTED. origName is filled inside processExtra and read by
 * generateDescriptionForIncoming, so the description names the file only after processing has
 * reached that point. Missing or empty tags raise plain exceptions instead of coded ones.
 */
using ComitaLib.engine;
using ComitaLib.util;
using Courier.NET.DB;
using Courier.NET.engine;
using System;
using System.Xml;
using System.Globalization;
using System.IO;
using CourierPluginBank.util;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Плагин квитанции ФТС на файл в БГ
    /// </summary>
    [CourierDocPlugin]
    public class ExchangeFTSKVDocPlugin : ExchangeFTSBGDocPlugin
    {
        /// <summary>
        /// Filled from the ES tag during processExtra and stays empty until then.
        /// </summary>
        private String origName = ""; // имя исходного файла

        /// <summary>
        /// Инициализация плагина
        /// </summary>
        protected override void init()
        {
            base.init();
            docType = "ФТСБГ";                  // тип документа
            code = "КвитБГ";             // код документа этого типа
        }

        protected override string generateDescriptionForIncoming()
        {
            return "Квитанция ФТС на файл " + origName;
        }

        /// <summary>
        /// Продолжение обработки принятого файла
        /// </summary>
        /// <param name="content"></param>
        protected override void processExtra(byte[] content)
        {
            ComitaLogger.info("Обрабатываем входящую квитанцию " + document.filename);
            // Разбираем документ
            XmlDocument kvitXml = new XmlDocument();
            kvitXml.Load(new MemoryStream(document.getDocContent()));

            XmlNode node = XmlUtil.getFirstSubnodeByTag(kvitXml.DocumentElement, "ES");
            if (node == null || node.InnerText == "")
                throw new Exception("Не обнаружен или пуст тэг <ES>");

            origName = node.InnerText;
            String cond = "DOC_FILENAME=@param1 AND DOC_SENDER_ABN_ID=@param2 AND DOC_STATE='SENT'";
            // Here @param1 is the file name from ES and @param2 is the receipt's recipient id.
            CourierDocument origDoc = CourierDocument.get<CourierDocument>(cond, origName, document.recipient.Id);

            if (origDoc == null)
                throw new Exception("Не обнаружен исходный документ по имени " + origName);

            // The link is saved before REZ_ES is checked, so it remains even if that tag is
            // missing.
            document.relatedDocId = document.relatedOriginalDocId = origDoc.Id;
            document.update();

            ComitaLogger.info("Привязали к исходному " + origDoc.filename);

            node = XmlUtil.getFirstSubnodeByTag(kvitXml.DocumentElement, "REZ_ES") ;
            if (node == null || node.InnerText == "")
                throw new Exception("Не обнаружен или пуст тэг REZ_ES");

            // Only REZ_ES "0" counts as acceptance. Any other non-empty value is an error.
            ok = node.InnerText == "0";

            // дату-время можно брать из принятого файла, раз уж теперь тут её укзаывают
            String strDate = XmlUtil.getFirstSubnodeByTag(kvitXml.DocumentElement, "DATE_KVIT").InnerText.Replace("/", ".")
                    + " " + XmlUtil.getFirstSubnodeByTag(kvitXml.DocumentElement, "TIME_KVIT").InnerText;
            ComitaLogger.infoDevMode("DATE_KVIT=" + strDate);
            
            try
            {
                // A parse failure is only logged as a warning, and the headers below receive
                // strDate as text either way.
                DateTime dateKvit = DateTime.ParseExact(strDate, "dd.MM.yyyy HH:mm:ss",
                                                            CultureInfo.GetCultureInfo("RU-ru"));
            }
            catch (Exception ex)
            {
                ComitaLogger.warn("Не удалось разобрать дату и время из квитанции: " + ex.Message);
            }

            // добавляем заголовок в файл квитанции на предмет даты и результата проверки

            XmlNode x = document.getDocumentXmlNode();
            document.addXmlDocHeader(x, "ДатаКвит", strDate, true);
            // node still holds the REZ_ES element at this point, so its text is what gets copied.
            document.addXmlDocHeader(x, "REZ_ES", node.InnerText, true);
            document.updateDocContentXML(x.OwnerDocument);

            // а теперь в исходный файл гарантии
            x = origDoc.getDocumentXmlNode();
            origDoc.addXmlDocHeader(x, "ДатаКвит", strDate, true);
            origDoc.addXmlDocHeader(x, "REZ_ES", node.InnerText, true);
            origDoc.updateDocContentXML(x.OwnerDocument);

            // The new state is passed together with BankGarantDocPlugin.getStatePriority, which
            // ranks the states.
            origDoc.updateExtStateByPriority(ok ? "ACCEPTED" : "REJECTED", BankGarantDocPlugin.getStatePriority, true);

            if (ok)
                origDoc.addDocHistoryItem("INFO", "MAIL", "Получена квитанция о приеме гарантии "
                                    + strDate, document.Id);
            else
                origDoc.addDocHistoryItem("WARN", "MAIL", "Получена квитанция ОБ ОШИБКЕ при приеме гарантии", document.Id);
        }
    }
}
