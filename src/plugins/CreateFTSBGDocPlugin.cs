/*
 * Creates a new outgoing ФТСБГ bank guarantee notice. The FTSBGForm editor opens on a freshly
 * generated XML header. If editing succeeds, the code sets the GUID, recipient, numbered filename,
 * description and state, then inserts the document and its metadata and writes the transport XML
 * to the filestore. The recipient is the active ФТС abonent with the highest ID, and this action
 * is offered only to ФТСКлиент abonents.
 */
using System;
using System.Linq;
using System.Text;
using Courier.NET.engine;
using Courier.NET.VisualComponents;
using Courier.NET.DB;
using RennefenLib.util;
using RennefenLib;
using System.Xml;
using System.Windows.Forms;
using Courier.NET.GUI;
using System.IO;
using CourierPluginBank.forms;
using CourierPluginBank.util;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin]
    public class CreateFTSBGDocPlugin : DefaultCreateDocPlugin
    {
        protected override void init()
        {
            base.init();
            docType = BankGarantDocPlugin.FTSBG_DOC_TYPE;
            code = BankGarantDocPlugin.FTSBG_DOC_CODE;
        }

        public override int? createDoc(string doctype, string code, string version, CourierDocument docToClone)
        {
            setExtraParams();
            form = loadDocEditForm(doctype, code, "");
            if (form == null)
            {
                MessageBox.Show("Не удалось найти форму редактирования для документа " + doctype + " " + code + " " + version);
                return null;
            }

            // bgForm gives access to the guarantee fields used for the GUID label and the
            // description.
            FTSBGForm bgForm = form as FTSBGForm;
            form.init(engine);

            // The GUID is shown in the form before editing and read back from the same label after
            // editing succeeds.
            bgForm.IdDocumLabel.Text = TextUtils.getGUIDWithDases(Guid.NewGuid().ToString());

            // Создаем документ
            document = new CourierDocument(engine.getDBConnection(), engine);

            // Формируем имя файла
            CourierAbonent org = engine.LocalOrganization;
            // The name prefix is "ESBG_", then the subject identifier, then today's date as
            // yyyyMMdd. A three-digit counter is appended further down.
            String internalName = "ESBG_" + org.subjectIdentifier + "_" + DateTime.Now.ToString("yyyyMMdd");

            // The filename and the CHECKED state given here are provisional; both are replaced
            // before the insert.
            document.init(
                doctype,
                code,
                version,
                internalName + ".xml",
                docDescription,
                engine.LocalOrganization.Id,
                getRecipientId(bgForm),
                "CHECKED"
            );

            // Генерируем служебные атрибуты для XML-заголовка
            XmlDocument xmlDoc = document.generateXmlHeaders();

            // Получаем контейнер документа
            XmlNode docNode = document.getDocumentXmlNode(xmlDoc);

            // Marks the document container as created locally.
            XmlUtil.setAttrValue(docNode, "Источник", "CREATED");

            form.Document = document;

            beforeDocumentEdit(form);

            // If editing is cancelled or fails, the method returns before any row is inserted, so
            // nothing is stored.
            if (!form.edit(docNode))
                return null;  //Редактирование не выполнено или отменено

            document.GUID = bgForm.IdDocumLabel.Text;

            // Если редактирование выполнено, то можно достать данные о получателе (он мог быть выбран пользователем)
            document.receiverAbnId = getRecipientId(form);

            beforeDocumentInserted(form);

            // Определяем имя файла
            string query = "SELECT TOP(1) DOC_FILENAME FROM DOCS WHERE DOC_SENDER_ABN_ID=@param1 "
                + "AND DOC_FILENAME LIKE @param2 ESCAPE '\\' AND DOC_PURGED=0 ORDER BY DOC_FILENAME DESC";
            // The underscores in the prefix are escaped so that LIKE matches them literally. The
            // pattern then needs a literal "_" followed by exactly three characters. Only this
            // sender's non-purged documents count, and the descending order returns the highest
            // name.
            string lastFileName = DBHelper.executeScalar<string>(query, org.Id, internalName.Replace("_", "\\_") + "\\____.xml");
            // The first document of the day gets the counter 001.
            string counter = "001";
            if (lastFileName != null)
            {
                // The counter is the last underscore-separated part of the name. For example, a
                // name ending "_007.xml" gives "007", which is parsed to 7, incremented to 8 and
                // padded back to "008".
                string last = Path.GetFileNameWithoutExtension(lastFileName).Split('_').Last();
                try
                {
                    int value = int.Parse(last) + 1;
                    counter = value.ToString();
                    while (counter.Length < 3)
                    {
                        counter = "0" + counter;
                    }
                }
                catch (Exception e)
                {
                    // If the last part is not a number, the user is asked to enter exactly three
                    // digits instead.
                    CourierGUI.Instance.showWarningMessage("Не удалось увеличить счетчик: " + e.Message + "\r\nВведите значение вручную.");
                    counter = RennefenLib.GUI.GenericArmGUI.getSimpleTextInputFromUser("Введите значение счетчика",
                        "^\\d{3}$", 3, false, "", "", false, false);
                }
            }
            document.filename = internalName + "_" + counter + ".xml";

            document.description = "Уведомление о выдаче банковской гарантии №" + bgForm.GarantNumEdit.getValue()
                 + " от " + bgForm.IssueDate.getValue() + " на сумму " + bgForm.GarantSumEdit.getValue();

            // A form with errors is saved as DRAFT. Otherwise the document plugin's checked state
            // is used, which is CHECKED or CRYPTED depending on the signing certificate.
            document.state = form.HasErrors ? "DRAFT" : ((document.getDocPlugin() as DefaultDocumentPlugin).getCheckedDocState());
            // The document is inserted first because the metadata and the filestore write both
            // need its Id.
            document.insert();

            // Заносим метаданные в БД
            document.insertDocContentXML(xmlDoc);

            // Записываем файл в файловое хранилище
            engine.Filestore.writeFile(document.Id, document.filename, XmlUtil.getXmlByteArray(generateXMLForTransport(form), Encoding.UTF8, true));

            return document.Id;
        }

        protected override int getRecipientId(CourierDocumentBaseForm form)
        {
            // The form argument is not used. The recipient is the highest ABN_ID among ФТС
            // abonents that are neither blocked nor deleted, and an exception is thrown if there
            // is none.
            int? id = RennefenLib.util.DBHelper.executeScalar<int?>("SELECT MAX(ABN_ID) FROM ABONENTS WHERE ABN_TYPE='ФТС' AND ABN_BLOCKED=0 "
                + "and ABN_DELETED=0 ");
            if (!id.HasValue)
                throw new Exception("Не удалось обнаружить абонента-получателя (ФТС)");
            return id.Value;
        }
        public override bool isAvailableForAbonent(CourierAbonent abn)
        {
            // The comparison is case-sensitive, so only an exact "ФТСКлиент" type qualifies.
            return abn.type.Equals("ФТСКлиент");
        }

        public override XmlDocument generateXMLForTransport(CourierDocumentBaseForm form)
        {
            // A new generator is built on each call from the form and the current document.
            BankGarantXmlGenerator generator = createGenerator(form as FTSBGForm);
            return generator.generateXMLForTransport();
        }

        protected BankGarantXmlGenerator createGenerator(FTSBGForm form)
        {
            return new BankGarantXmlGenerator(form, document);
        }

        protected override void afterDocumentInserted(CourierDocumentBaseForm form)
        {
            base.afterDocumentInserted(form);
        }
    }
}
