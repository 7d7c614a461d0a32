// Часть заглушки хоста Courier.NET (stand-in): базовая форма документа - поля в контейнере, проверки, просмотр, шаблоны.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;
using RennefenLib.util;

namespace Courier.NET.VisualComponents
{
    public class CourierDocumentBaseForm : Form
    {
        public string DocType, DocCode, DocVersion, Description;
        public CourierDocument Document;
        public bool HasErrors, AllowSavingIncorrectForm;
        protected CourierEngine engine = CourierEngine.Instance;
        protected string formsStateDir;
        protected Panel panel1;
        protected Button okButton, cancelButton, previewBtn;
        protected Label F12HintLabel;

        public CourierDocumentBaseForm()
        {
            panel1 = new Panel { Dock = DockStyle.Bottom, Height = 47 };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            okButton = new Button { Text = "&OK", Width = 90 };
            cancelButton = new Button { Text = "Отмена", Width = 90, DialogResult = DialogResult.Cancel };
            previewBtn = new Button { Text = "&Просмотр", Width = 90, Visible = false };
            Button xsdBtn = new Button { Text = "&Проверка", Width = 90 }, templateBtn = new Button { Text = "&Шаблон...", Width = 90 };
            F12HintLabel = new Label { Text = "F12 - просмотр XML", AutoSize = true, Padding = new Padding(0, 8, 0, 0) };
            foreach (Button b in new[] { okButton, cancelButton, previewBtn, xsdBtn, templateBtn }) b.BackColor = SystemColors.Control;
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton, previewBtn, xsdBtn, templateBtn, F12HintLabel });
            panel1.Controls.Add(buttons);
            Controls.Add(panel1);
            CancelButton = cancelButton;
            KeyPreview = true;
            okButton.Click += (s, e) => { if (acceptForm()) DialogResult = DialogResult.OK; };
            previewBtn.Click += (s, e) => showDocPreview();
            xsdBtn.Click += (s, e) => checkByXSD();
            templateBtn.Click += (s, e) =>
            {
                using (OpenFileDialog d = new OpenFileDialog { InitialDirectory = formsStateDir, Filter = "Шаблон формы|*.xml" })
                    if (d.ShowDialog() == DialogResult.OK) loadFormFromTemplate(d.FileName);
            };
            KeyDown += (s, e) => { if (e.KeyCode == Keys.F12) showDocPreviewXML(); };
        }

        public void init(CourierEngine engine)
        {
            this.engine = engine;
            foreach (Control c in CourierFields.fields(this))
                if (c is CourierComboBox) ((CourierComboBox)c).convertItems();
                else if (c is ReferencePicker) ((ReferencePicker)c).getValue(); // чтение значения заполняет список строками справочника
        }

        /// <summary>
        /// Каталог шаблонов (сохраненных состояний) формы в каталоге данных
        /// </summary>
        protected void setFormsStateDir()
        {
            if (engine == null) return;
            formsStateDir = Path.Combine(engine.DataDir, "forms", GetType().Name);
            Directory.CreateDirectory(formsStateDir);
        }

        /// <summary>
        /// Редактирование: поля из узла Документ контейнера, после OK - обратно в него
        /// </summary>
        public bool edit(XmlNode docNode)
        {
            CourierFields.load(this, docNode);
            if (CourierGUI.Instance.showDialog(this) != DialogResult.OK) return false;
            CourierFields.save(this, docNode);
            if (formsStateDir != null)
                File.WriteAllText(Path.Combine(formsStateDir, "last.xml"), docNode.OuterXml);
            return true;
        }

        /// <summary>
        /// Проверки полей и своя проверка формы; с ошибками форма сохраняется, только если AllowSavingIncorrectForm
        /// </summary>
        public bool acceptForm()
        {
            List<Control> failed = new List<Control>();
            List<string> errors = CourierFields.check(this, failed);
            foreach (Control c in CourierFields.fields(this))
                c.BackColor = failed.Contains(c) ? Color.MistyRose : SystemColors.Window;
            HasErrors = errors.Count > 0 | !customCheck();
            if (errors.Count > 0)
            {
                string text = "Ошибки заполнения формы:\r\n" + String.Join("\r\n", errors);
                if (AllowSavingIncorrectForm) Console.WriteLine(text);
                else CourierGUI.Instance.showWarningMessage(text);
            }
            return !HasErrors || AllowSavingIncorrectForm;
        }

        protected virtual bool customCheck()
        {
            return true;
        }

        protected virtual void checkByXSD()
        {
            List<string> errors = CourierFields.check(this);
            CourierGUI.Instance.showMessage(errors.Count == 0 ? "Ошибок не обнаружено" : String.Join("\r\n", errors));
        }

        protected XmlDocument getFieldsXml()
        {
            XmlDocument xml = new XmlDocument();
            CourierFields.save(this, XmlUtil.AppendNode(xml, "Документ"));
            return xml;
        }

        protected virtual void showDocPreviewXML()
        {
            string file = Path.Combine(CourierEngine.ProgramDir, "tmp", GetType().Name + ".xml");
            getFieldsXml().Save(file);
            RennefenLib.engine.GenericArmEngine.viewInShell(file);
        }

        protected virtual void showDocPreview()
        {
            showDocPreviewXML();
        }

        /// <summary>
        /// Заполнение формы из шаблона (файл с узлом Документ, как в контейнере)
        /// </summary>
        protected virtual void loadFormFromTemplate(string fileName)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(fileName);
            CourierFields.load(this, xml.DocumentElement);
        }
    }
}
