using ComitaLib.GUI;
using ComitaLib.util;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;
using CourierPluginBank.util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CourierPluginStandard.standard_plugins;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Плагин импорта входящего документа (EDBG)
    /// </summary>
    [CourierDocPlugin]
    public class FTSBGImportDocPlugin : StandardImportDocPlugin
    {
        /// <summary>
        /// One parser per plugin instance. parseAndCheck fills it, and initDocument, the
        /// description, the headers and the duplicate checks read it afterwards.
        /// </summary>
        protected BankGarantFileParser parser = new BankGarantFileParser();

        /// <summary>
        /// Инициализация плагина
        /// </summary>
        protected override void init()
        {
            docType = "ФТСБГ";                  // тип документа
            code = "Гарантия";                   // код документа этого типа
        }

        /// <summary>
        /// Установка фильтра на файлы (диалоге выбора файла и т.п.)
        /// </summary>
        /// <returns></returns>
        public override String getFileDialogFilter()
        {
            CourierAbonent org = CourierEngine.Instance.LocalOrganization;
            // Only files carrying the local organization's subject identifier match, as
            // ESBG_<subjectIdentifier>_*_*.xml.
            return "Уведомления о выдаче банковской гарантии|ESBG_" + org.subjectIdentifier + "_*_*.xml";
        }

        /// <summary>
        /// Отображение указанного документа в стандартной для данного типа внешней программе просмотра
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="content"></param>
        public override void showPrintForm(string filename, byte[] content)
        {
            EditFTSBGDocPlugin.showBG(document, content);
        }

        public override Type getFileParsingFilterType()
        {
            return typeof(FTSBGFParsingFilterPlugin);
        }

        /// <summary>
        /// Продолжение инициализации объекта документа перед проверками, вызовом диалогов и т.п.
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="docChecked"></param>
        protected override void initDocument(string fname, bool docChecked)
        {
            base.initDocument(fname, docChecked);
            // Depends on parseAndCheck having filled the parser. It is set after the base call so
            // that the file's ИдДокум is the value that remains.
            document.GUID = parser.IdDoc;
        }

        /// <summary>
        /// Разборка файла на отдельные поля, проверка корректности имени файла,
        /// соответствия тегов файла его имени и т.п.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        protected override bool parseAndCheck(string filename)
        {
            // Malformed XML or a bad date throws here, before the schema check gets to report
            // anything.
            parser.parse(filename, null);           // ошибки при этом не возникают, но мы проверим через checkFile
            List<string> errors = parser.checkFile(filename, null);
            if (errors.Count == 0)
            {
                // Only a file that passes the schema is marked as checked. A file imported after
                // the user confirms keeps docChecked unchanged.
                docChecked = true;
                return true;
            }

            // спрашиваем, а не загнать ли ошибочный файл на обработку (вдруг на той стороне все правильно)
            StringBuilder s = new StringBuilder("В файле обнаружены ошибки:\r\n");
            int i = 0;
            foreach (string e in errors)
            {
                s.AppendLine(e);
                // When there are 11 or more errors, 11 are listed and then the total. i is
                // incremented before the comparison, so the 11th line triggers the note.
                if (++i > 10) { s.AppendLine("(всего " + errors.Count + " ошибок)"); break; }
            }
            s.Append("Всё равно импортировать (скорее всего, будет отвергнут приемным комплексом)?");

            // Yes imports the file despite the errors; No stops the import.
            return CourierGUI.Instance.showWarningDlgYesNo(s.ToString());
        }

        /// <summary>
        /// Запрос для получения списка конечных абонентов
        /// </summary>
        /// <returns></returns>
        protected override string getTargetAbonentsQuery()
        {
            // Only abonents that are neither deleted nor blocked, with type ФТС, are offered as
            // targets.
            return "ABN_DELETED=" + engine.dbAdapter.SQLFALSE + " AND ABN_BLOCKED=" + engine.dbAdapter.SQLFALSE + " AND ABN_TYPE='ФТС'";
        }

        /// <summary>
        /// Проверка абонента получателя на предмет поддержки принимающим механизмом общего плагина
        /// и плагинов, расширяющих его
        /// </summary>
        /// <param name="abn"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public override bool isAvailableForAbonent(CourierAbonent abn, out string errorMessage)
        {
            errorMessage = "";
            // Accepts only an exact, case-sensitive match on the type ФТСКлиент.
            return abn.type.Equals("ФТСКлиент");
        }

        protected override string getFormTitle()
        {
            return "Импорт файла Уведомления о выдаче банковской гарантии";
        }

        protected override string generateInternalFileName(string filename)
        {
            // The file name is stored unchanged, so the duplicate-name check compares against the
            // name as imported.
            return filename;
        }

        protected override string generateDescription()
        {
            return "Уведомление о выдаче банковской гарантии №"
                    + parser.GarantNumber + " от " + parser.GarantIssueDate.ToString("dd.MM.yyyy")
                    + " на сумму " + parser.Sum;
        }

        protected override void addExtraHeaders(XmlNode docnode)
        {
            // Attribute names repeat the source file's tags. The dates are rewritten from
            // yyyy-MM-dd to dd.MM.yyyy.
            XmlUtil.setAttrValue(docnode, "НомерГарант", parser.GarantNumber);
            XmlUtil.setAttrValue(docnode, "Сумма", parser.Sum);
            XmlUtil.setAttrValue(docnode, "ДатаВыдачи", parser.GarantIssueDate.ToString("dd.MM.yyyy"));
            XmlUtil.setAttrValue(docnode, "СрокДейст", parser.GarantExpireDate.ToString("dd.MM.yyyy"));
        }

        protected override void checkImportAvailability()
        {
            // Purged documents are not counted, so a document removed from the trash can be
            // imported again under the same name.
            int count = DBHelper.executeScalar<int>(@"select count(*) from DOCS where DOC_FILENAME=@param1 and DOC_PURGED=CAST(0 as bit) AND DOC_SENDER_ABN_ID=@param2",
                internalName, engine.LocalOrganization.Id);

            if (count > 0)
            {
                throw new RegularExceptionWithMessage("Документ с таким именем файла уже импортирован в программу.\r\n" +
                    "В случае, если уже импортированный файл еще не отправлен или не получен ответ - " +
                    "доведите документооборот до конца.\r\nЕсли он удален в корзину, чтобы импортировать новую версию - удалите его из" +
                    " корзины (невосстановимо)\r\nЕсли же файл был отвергнут в ФТС, то попытайтесь заново выгрузить его из программы" +
                    " подготовки - это приведет к генерации нового имени.", "WARN");
            }

            // This second check, by ИдДокум, catches a renamed file that carries a GUID already
            // imported by this organization.
            count = DBHelper.executeScalar<int>(
                     @"select count(*) from DOCS where DOC_GUID=@param1 and DOC_PURGED=CAST(0 as bit) AND DOC_SENDER_ABN_ID=@param2",
                parser.IdDoc, engine.LocalOrganization.Id);
            if (count > 0)
                throw new RegularExceptionWithMessage("Документ с таким ИдДокум уже существует (данный атрибут " +
                        "представляет собой GUID и должен быть уникальным).", "WARN");
        }
    }
}
