/*
 * Builds an XML receipt (KVIT) for a processed file. FTSExceptionWithCode carries an error code
 * alongside the exception message. generateKvit writes the local organization identifier, the file
 * name, size and result flag, an optional single error record, the current date and time, and the
 * operator's name and phone. The organization, user and settings come from the engine singleton.
 */
using Courier.NET.DB;
using RennefenLib.engine;
using RennefenLib.util;
using System;
using System.Xml;
using Courier.NET.engine;

namespace CourierPluginBank.util
{
    /// <summary>
    /// Исключение с кодом ошибки для квитанции ФТС
    /// </summary>
    public class FTSExceptionWithCode : Exception
    {
        /// <summary>
        /// Holds the code passed to the constructor, kept apart from the message text.
        /// </summary>
        public string ErrorCode;

        public FTSExceptionWithCode(string msg, string errCode)
            : base(msg)
        {
            ErrorCode = errCode;
        }
    }
    
    //Генератор квитанций для ФТС
    public static class FTSKvitGenerator
    {
        //tagSuffix - суффикс тэгов квитанции (для "ARH" ошибки пишутся в ERRORS_ES, иначе - в ERRORS_ED)
        //filename - имя квитуемого файла
        //fileSize - размер квитуемого файла
        //errCode - код ошибки
        //errMsg - сообщение об ошибке; пустая строка - ошибок нет
        public static XmlDocument generateKvit(string tagSuffix, string filename, int fileSize, string errCode, string errMsg)
        {
            // The engine is read once, so the organization identifier, user and setting below all
            // come from the same instance.
            CourierEngine engine = CourierEngine.Instance;
            XmlDocument doc = new XmlDocument();
            XmlElement kvit = XmlUtil.AppendNode(doc, "KVIT", null);
            XmlUtil.setAttrValue(kvit, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlUtil.setAttrValue(kvit, "xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            XmlUtil.AppendNode(kvit, "REGN", engine.LocalOrganization.subjectIdentifier);
            // The suffix itself names the element. For example, "ARH" gives <ARH>filename</ARH>,
            // then SIZE_ARH and REZ_ARH.
            XmlUtil.AppendNode(kvit, tagSuffix, filename);
            XmlUtil.AppendNode(kvit, "SIZE_" + tagSuffix, fileSize.ToString());
            // Only an exactly empty errMsg counts as success. A null message is not equal to "",
            // so it takes the error branch and REZ becomes 1.
            bool noErrors = errMsg=="";
            XmlUtil.AppendNode(kvit, "REZ_" + tagSuffix, noErrors ? "0" : "1");
            if (!noErrors)
            {
                // "ARH" gets ERRORS_ES and any other suffix gets ERRORS_ED. nRec and RecId are
                // fixed at 1 because exactly one record is written.
                XmlElement errors = XmlUtil.AppendNode(kvit, "ERRORS_" + (tagSuffix == "ARH" ? "ES" : "ED"), null);
                XmlUtil.setAttrValue(errors, "nRec", "1");
                // The variable is reused so that KOD_ERR and NAM_ERR go inside ERR_REC, not
                // directly under ERRORS.
                errors = XmlUtil.AppendNode(errors, "ERR_REC", null);
                XmlUtil.setAttrValue(errors, "RecId", "1");
                XmlUtil.AppendNode(errors, "KOD_ERR", errCode);
                XmlUtil.AppendNode(errors, "NAM_ERR", errMsg);
            }
            // In the format string, "/" is the culture's date separator. On cultures that use
            // dots, Replace turns the dotted output back into slashes.
            XmlUtil.AppendNode(kvit, "DATE_KVIT", DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "/"));
            XmlUtil.AppendNode(kvit, "TIME_KVIT", DateTime.Now.ToString("HH:mm:ss"));
            XmlUtil.AppendNode(kvit, "OPER", engine.User.name);
            // Uses the FTS/OperPhoneNumber setting when the user's phone is null or empty. The
            // third argument is the default passed to getSetting.
            string phoneNum = string.IsNullOrEmpty(engine.User.phone) ? engine.getSetting("FTS", "OperPhoneNumber", "+70000000000") : engine.User.phone;
            XmlUtil.AppendNode(kvit, "TEL_OPER", phoneNum);
            return doc;
        }
    }
}
