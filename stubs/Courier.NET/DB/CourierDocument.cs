// Часть заглушки хоста Courier.NET (stand-in): документ - запись DOCS, его контейнер XML, заголовки, история, подписи и файл.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using Courier.NET.engine;
using RennefenLib.engine;
using RennefenLib.util;

namespace Courier.NET.DB
{
    public class CourierDocument : AGenericDBRecord, IGenericArmDocument
    {
        public string DocType, Code, version, description, state, extState, GUID, folder;
        public string filename { get; set; }
        public int senderAbnId, receiverAbnId;
        public int? relatedDocId, relatedOriginalDocId;
        public bool isIncoming, isServiceMessage;
        public DateTime createDate = DateTime.Now, transferDate;

        public CourierDocument() { }

        public CourierDocument(IDbConnection connection, CourierEngine engine) { }

        protected override string TableName { get { return "DOCS"; } }
        protected override string IdColumn { get { return "DOC_ID"; } }

        public void init(string docType, string code, string version, string filename, string description, int senderId, int recipientId, string state)
        {
            DocType = docType;
            Code = code;
            this.version = version;
            this.filename = filename;
            this.description = description;
            senderAbnId = senderId;
            receiverAbnId = recipientId;
            this.state = state;
        }

        protected override void load(IDataRecord r)
        {
            Id = num(r, "DOC_ID").Value;
            DocType = str(r, "DOC_TYPE");
            Code = str(r, "DOC_CODE");
            version = str(r, "DOC_VERSION");
            filename = str(r, "DOC_FILENAME");
            description = str(r, "DOC_DESCRIPTION");
            senderAbnId = num(r, "DOC_SENDER_ABN_ID") ?? 0;
            receiverAbnId = num(r, "DOC_RECIPIENT_ABN_ID") ?? 0;
            state = str(r, "DOC_STATE");
            extState = str(r, "DOC_EXT_STATE");
            GUID = str(r, "DOC_GUID");
            folder = str(r, "DOC_FOLDER");
            isIncoming = num(r, "DOC_INCOMING") == 1;
            isServiceMessage = num(r, "DOC_SERVICE") == 1;
            createDate = date(r, "DOC_CREATE_DATE");
            transferDate = date(r, "DOC_TRANSFER_DATE");
            relatedDocId = num(r, "DOC_RELATED_ID");
            relatedOriginalDocId = num(r, "DOC_RELATED_ORIG_ID");
        }

        protected override Dictionary<string, object> values()
        {
            return new Dictionary<string, object> { { "DOC_TYPE", DocType }, { "DOC_CODE", Code }, { "DOC_VERSION", version },
                { "DOC_FILENAME", filename }, { "DOC_DESCRIPTION", description }, { "DOC_SENDER_ABN_ID", senderAbnId },
                { "DOC_RECIPIENT_ABN_ID", receiverAbnId }, { "DOC_STATE", state }, { "DOC_GUID", GUID }, { "DOC_FOLDER", folder },
                { "DOC_INCOMING", isIncoming }, { "DOC_SERVICE", isServiceMessage }, { "DOC_CREATE_DATE", createDate },
                { "DOC_TRANSFER_DATE", transferDate == DateTime.MinValue ? (object)null : transferDate },
                { "DOC_RELATED_ID", relatedDocId }, { "DOC_RELATED_ORIG_ID", relatedOriginalDocId } };
        }

        public CourierAbonent sender { get { return get<CourierAbonent>("ABN_ID=@param1", senderAbnId); } }

        public CourierAbonent recipient { get { return get<CourierAbonent>("ABN_ID=@param1", receiverAbnId); } }

        public DefaultDocumentPlugin getDocPlugin()
        {
            return CourierEngine.Instance.PluginsManager.getPlugin<DefaultDocumentPlugin>(this);
        }

        #region Контейнер документа

        public string getDocContentXML()
        {
            return Id == 0 ? null : DBHelper.executeScalar<string>("SELECT DOC_CONTENT_XML FROM DOCS WHERE DOC_ID=@param1", Id);
        }

        /// <summary>
        /// Контейнер документа с его служебными атрибутами: сохраненный или новый
        /// </summary>
        public XmlDocument generateXmlHeaders()
        {
            XmlDocument xml = new XmlDocument();
            string content = getDocContentXML();
            if (String.IsNullOrEmpty(content))
                XmlUtil.AppendNode(XmlUtil.AppendNode(xml, "Контейнер"), "Документ");
            else
                xml.LoadXml(content);
            XmlNode node = getDocumentXmlNode(xml);
            XmlUtil.setAttrValue(node, "Тип", DocType);
            XmlUtil.setAttrValue(node, "Код", Code);
            XmlUtil.setAttrValue(node, "Файл", filename);
            return xml;
        }

        public XmlNode getDocumentXmlNode(XmlDocument xml)
        {
            return xml.DocumentElement.GetElementsByTagName("Документ")[0];
        }

        public XmlNode getDocumentXmlNode()
        {
            return getDocumentXmlNode(generateXmlHeaders());
        }

        public void addXmlDocHeader(XmlNode docNode, string name, string value, bool overwrite)
        {
            if (overwrite || XmlUtil.getAttrValue(docNode, name) == "")
                XmlUtil.setAttrValue(docNode, name, value);
        }

        /// <summary>
        /// Сохраняет контейнер; атрибуты узла Документ хранятся и как заголовки в DOC_HEADERS
        /// </summary>
        public void updateDocContentXML(XmlDocument xml)
        {
            DBHelper.executeNonQuery("UPDATE DOCS SET DOC_CONTENT_XML=@param1 WHERE DOC_ID=@param2", xml.OuterXml, Id);
            DBHelper.executeNonQuery("DELETE FROM DOC_HEADERS WHERE HEADER_DOC_ID=@param1", Id);
            foreach (XmlAttribute at in getDocumentXmlNode(xml).Attributes)
                DBHelper.executeNonQuery("INSERT INTO DOC_HEADERS (HEADER_DOC_ID, HEADER_NAME, HEADER_VALUE) VALUES (@param1,@param2,@param3)", Id, at.Name, at.Value);
        }

        public void insertDocContentXML(XmlDocument xml)
        {
            updateDocContentXML(xml);
        }

        #endregion

        #region Состояния и история

        public void updateDocState(string newState, string readState = null)
        {
            state = newState;
            DBHelper.executeNonQuery("UPDATE DOCS SET DOC_STATE=@param1, DOC_READ_STATE=COALESCE(@param2, DOC_READ_STATE) WHERE DOC_ID=@param3", newState, readState, Id);
            addDocHistoryItem("INFO", "STATE", "Состояние: " + newState);
        }

        public void updateDocStateWithDate(string newState, string dateColumn)
        {
            updateDocState(newState);
            DBHelper.executeNonQuery("UPDATE DOCS SET " + dateColumn + "=@param1 WHERE DOC_ID=@param2", DateTime.Now, Id);
        }

        public void updateDocExtState(string newExtState)
        {
            extState = newExtState;
            DBHelper.executeNonQuery("UPDATE DOCS SET DOC_EXT_STATE=@param1 WHERE DOC_ID=@param2", newExtState, Id);
            addDocHistoryItem("INFO", "STATE", "Внешнее состояние: " + newExtState);
        }

        /// <summary>
        /// Меняет внешнее состояние, только если у нового приоритет выше
        /// </summary>
        public bool updateExtStateByPriority(string newExtState, Func<string, int> getPriority, bool addHistory)
        {
            if (getPriority(newExtState) <= getPriority(extState ?? "")) return false;
            updateDocExtState(newExtState);
            return true;
        }

        public void addDocHistoryItem(string level, string source, string text, int relatedDocId = 0)
        {
            DBHelper.executeNonQuery("INSERT INTO DOC_HISTORY (HIST_DOC_ID, HIST_DATE, HIST_LEVEL, HIST_SOURCE, HIST_TEXT, HIST_RELATED_DOC_ID) "
                + "VALUES (@param1,@param2,@param3,@param4,@param5,@param6)", Id, DateTime.Now, level, source, text, relatedDocId);
        }

        #endregion

        #region Файл и подписи

        public byte[] getDocContent()
        {
            return CourierEngine.Instance.Filestore.readFile(Id, filename);
        }

        public byte[] getFile()
        {
            return getDocContent();
        }

        public List<CourierSignature> getSignatures(bool onlyValid, bool withCerts)
        {
            return select<CourierSignature>("SIGN_DOC_ID=@param1", Id);
        }

        public void deleteAllSignatures()
        {
            DBHelper.executeNonQuery("DELETE FROM SIGNATURES WHERE SIGN_DOC_ID=@param1", Id);
        }

        #endregion
    }
}
