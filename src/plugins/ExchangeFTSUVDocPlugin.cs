/*
 * Processes an FTS receipt for an archive of guarantees. The archive name from ARH is turned into
 * an upper-case name ending in ".ARJ". All SENT outgoing documents of the local organization whose
 * ArjName header equals that name are collected, and the REZ_ARH result is applied to each one.
 * processKvit sets result and ok, and changeOrigDocState reads result for every document, so it
 * depends on processKvit having run first. Subclasses change the states applied by overriding
 * these two virtual methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ComitaLib.engine;
using Courier.NET.engine;
using Courier.NET.DB;
using System.Xml;
using CourierPluginBank.util;
using System.IO;
using ComitaLib.util;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Квитанция ФТС на архив с гарантиями
    /// </summary>
    [CourierDocPlugin]
    public class ExchangeFTSUVDocPlugin : ExchangeFTSBGDocPlugin
    {
        /// <summary>
        /// Normalized archive name. It is also used in the incoming document's description.
        /// </summary>
        protected string arjName; // имя исходного файла
        /// <summary>
        /// Upper-cased REZ_ARH text, set in processKvit and copied into each original as a header.
        /// </summary>
        private string result;

        /// <summary>
        /// Инициализация плагина
        /// </summary>
        protected override void init()
        {
            base.init();
            docType = "ФТСБГ";                  // тип документа
            code = "Уведомление";                   // код документа этого типа   
        }

        protected override string generateDescriptionForIncoming()
        {
            return "Квитанция ФТС на архив " + arjName;
        }

        /// <summary>
        /// Продолжение обработки принятого файла
        /// </summary>
        /// <param name="content"></param>
        protected override void processExtra(byte[] content)
        {
            ComitaLogger.info("Обрабатываем входящую квитанцию на архив " + document.filename);
            // Разбираем документ
            XmlDocument kvitXml = new XmlDocument();
            kvitXml.Load(new MemoryStream(document.getDocContent()));
            XmlNode node = XmlUtil.getFirstSubnodeByTag(kvitXml.DocumentElement, "ARH") ;
            if (node == null || string.IsNullOrEmpty(node.InnerText))
                throw new Exception("Не обнаружен тэг <ARH> или его значение пусто!");

            // For example, "pack01" becomes "PACK01.ARJ", while "pack01.arj" is upper-cased first
            // and so gains no second extension.
            arjName = node.InnerText.ToUpper();
            ComitaLogger.infoDevMode("Получили квитанцию на архив " + arjName);

            if (!arjName.EndsWith(".ARJ"))
                arjName += ".ARJ";

            // The ArjName header is joined in as a column, the view variable is resolved, and the
            // result is wrapped in a subquery so it can be filtered on that column. @param1 is the
            // local organization and @param2 is the archive name.
            string sql = engine.dbAdapter.joinDocHeadersToQuery(@"SELECT * FROM ${V_OUT_DOCS} WHERE DOC_SENDER_ABN_ID=@param1 AND DOC_STATE='SENT'", "ArjName");
            sql = GenericArmFolders.resolveVariables(sql);
            sql = "select * from (" + sql + ") as TTTTTT WHERE [ArjName]=@param2";
            ComitaLogger.infoDevMode(sql);

            // The list may be empty, and then only the receipt's own header is updated.
            List<CourierDocument> docs = CourierDocument.select<CourierDocument>(sql, engine.LocalOrganization.Id, arjName);

            ComitaLogger.infoDevMode("Найдено гарантий, отправленных в данном архиве: " + docs.Count);

            // Вызывается отдельно, чтобы правильно генерировалось имя класса при перегрузке
            processKvit(kvitXml, docs);
        }

        protected virtual void processKvit(XmlDocument xml, List<CourierDocument> origDocs)
        {
            XmlNode node = XmlUtil.getFirstSubnodeByTag(xml.DocumentElement, "REZ_ARH");
            if (node == null) // значения не проверяем, ибо возможны всякие
                throw new Exception("Не обнаружен тэг <REZ_ARH>");
            // Статусом может быть что-то типа: ПРИНЯТ, ОТВЕРГНУТ, ОШИБКА В ТЕКСТЕ, 
            // НЕСООТВЕТСТВИЕ ТИПА ФАЙЛА КВИТАНЦИИ, НЕСООТВЕТСТВИЕ ТЕКСТА И ФОРМЫ ПОДПИСИ
            // (в xml-верии "0" и что-то еще?)

            result = node.InnerText.ToUpper();
            // After upper-casing, only "ПРИНЯТ" or "0" counts as success. Any other text,
            // including an empty one, is an error.
            ok = result == "ПРИНЯТ" || result == "0";
            ComitaLogger.infoDevMode("REZ_ARH=" + result + ", ok=" + ok);

            XmlNode x = document.getDocumentXmlNode();
            document.addXmlDocHeader(x, "REZ_ARH", result, true);
            document.updateDocContentXML(x.OwnerDocument);

            foreach (var origDoc in origDocs)
            {
                // Every found document receives the same result.
                changeOrigDocState(ok, origDoc);
            }
        }

        protected virtual void changeOrigDocState(bool isOK, CourierDocument origDoc)
        {
            ComitaLogger.infoDevMode("Изменяем (при необходимости) статус исходного документа: "
                                + origDoc.filename);

            // The base class applies DELIVERED or ERROR, ranked through
            // BankGarantDocPlugin.getStatePriority.
            origDoc.updateExtStateByPriority(isOK ? "DELIVERED" : "ERROR",
                     BankGarantDocPlugin.getStatePriority, true);

            if (isOK)
                origDoc.addDocHistoryItem("INFO", "MAIL", "Получено уведомление о приеме архива",
                        document.Id);
            else
                origDoc.addDocHistoryItem("WARN", "MAIL", "Получено уведомление ОБ ОШИБКЕ при приеме архива", document.Id);

            XmlNode x = origDoc.getDocumentXmlNode();
            // The same REZ_ARH text is written to each original's headers.
            origDoc.addXmlDocHeader(x, "REZ_ARH", result, true);
            origDoc.updateDocContentXML(x.OwnerDocument);
        }
    }
}
