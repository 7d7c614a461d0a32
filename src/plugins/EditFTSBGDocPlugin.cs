using System;
using System.Text;
using Courier.NET.engine;
using Courier.NET.VisualComponents;
using Courier.NET.DB;
using System.Xml;
using RennefenLib.util;
using RennefenLib;
using Courier.NET.GUI;
using System.Windows.Forms;
using System.IO;
using CourierPluginBank.forms;
using CourierPluginBank.util;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin]
    public class EditFTSBGDocPlugin : DefaultEditDocPlugin
    {
        //используется для определения, что надо редактировать
        protected string markerTagForEditor = null;

        protected override void init()
        {
            base.init();
            docType = BankGarantDocPlugin.FTSBG_DOC_TYPE;
            code = BankGarantDocPlugin.FTSBG_DOC_CODE;
            // The editor is chosen by whether this tag is present in the document content.
            markerTagForEditor = "НомерГарант";

            directEditWarningMsg = "Прямое редактирование документов формализованной отчетности КАТЕГОРИЧЕСКИ НЕ РЕКОМЕНДУЕТСЯ!\r\n" +
                "Помните, что ручное редактирование некоторых параметров (обычно, атрибуты корневого тэга) НЕ ДОПУСКАЕТСЯ, так как приведет к практически гарантированному отказу в приеме документа.";
        }
        #region Просмотр документа

        public override void view()
        {
            String xslFile = "ФТСБГ_Гарантия.xsl.saxon"; //Имя файла преобразования
            byte[] content = document.getFile(); //Получаем файл с содержимым документа
            // The stylesheet is read from the xml folder under the startup directory on every
            // call, so a missing file throws here.
            byte[] xslContent = File.ReadAllBytes(Application.StartupPath + "/xml/" + xslFile);
            RennefenLib.GUI.GenericArmGUI.getInstance().showWithSaxon(document, content, xslContent, true);
        }
        #endregion

        /// <summary>
        /// Static helper for showing a guarantee without a plugin instance. When content is null,
        /// the stored document file is shown. It uses the same stylesheet as view().
        /// </summary>
        public static void showBG(CourierDocument document, byte[] content=null)
        {
            if (content == null)
                content = document.getFile(); //Получаем файл с содержимым документа
            
             
            String xslFile = "ФТСБГ_Гарантия.xsl.saxon"; //Имя файла преобразования
            byte[] xslContent = File.ReadAllBytes(Application.StartupPath + "/xml/" + xslFile);
            RennefenLib.GUI.GenericArmGUI.getInstance().showWithSaxon(document, content, xslContent, true);
        }
        #region Редактирование документа

        /// <summary>
        /// Функция редактирования документа
        /// </summary>
        /// <returns>true, если все выполнено успешно, и false в случае провала редактирования</returns>
        public override bool edit()
        {
            XmlDocument xmlDoc = new XmlDocument();
            String content = document.getDocContentXML();
            xmlDoc.LoadXml(content);
            XmlNodeList nodes = xmlDoc.DocumentElement.GetElementsByTagName("Документ");
            XmlNode docNode = nodes[0];
            // Documents without the marker tag, or whose Документ element has Источник set to
            // IMPORTED, are opened for raw XML editing in their detected encoding. All others open
            // in the form editor.
            if (xmlDoc.GetElementsByTagName(markerTagForEditor).Count == 0 || XmlUtil.getAttrValue(docNode, "Источник")=="IMPORTED")
            {
                return base.editDocument(XmlUtil.getXmlEncodingFast(document.getDocContent()));
            }
            else return base.edit();
        }
        #endregion

        public override XmlDocument generateXMLForTransport(CourierDocumentBaseForm form)
        {
            // The form must be an FTSBGForm; with any other form the cast gives null and the
            // generator receives null.
            BankGarantXmlGenerator generator = createGenerator(form as FTSBGForm);
            return generator.generateXMLForTransport();
        }

        protected BankGarantXmlGenerator createGenerator(FTSBGForm form)
        {
            return new BankGarantXmlGenerator(form, document);
        }

        protected override void afterEdit(CourierDocumentBaseForm form, XmlNode docnode)
        {
            FTSBGForm bgForm = form as FTSBGForm;
            // The description is rebuilt from the form fields after every edit.
            document.description= "Уведомление о выдаче банковской гарантии №" + bgForm.GarantNumEdit.getValue()
                 + " от " + bgForm.IssueDate.getValue() + " на сумму " + bgForm.GarantSumEdit.getValue();

            // Записываем файл в файловое хранилище
            engine.Filestore.writeFile(document.Id, document.filename, XmlUtil.getXmlByteArray(generateXMLForTransport(form), Encoding.UTF8, true));
        }
    }
}
