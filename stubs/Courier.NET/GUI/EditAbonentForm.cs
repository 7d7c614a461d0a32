// Часть заглушки хоста Courier.NET (stand-in): базовая карточка абонента - реквизиты, свои поля как доп. свойства, проверки.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Courier.NET.DB;
using Courier.NET.GUI;
using Courier.NET.VisualComponents;

namespace Courier.NET
{
    public class EditAbonentForm : Form
    {
        protected TabControl tabControl1, AdditionalTabControl;
        protected TabPage tabPageMain, certs, tabPageUsers, tabPageSubAbonents, tabPageExtra;
        protected Panel panel1, panelSubAbn, panelUsers, panelCerts;
        protected Button okButton, cancelButton;
        protected Label AbnNameLabel, CodeLabel, subjIdLabel, EmailLabel, typeLabel, AbnCardLabel, nameErrorLabel, codeErrorLabel, emailErrorLabel;
        protected TextBox nameTextBox, codeTextBox, identifierTextBox, emailTextBox, AbnCardTextEdit;
        protected ComboBox typeComboBox;
        protected CheckBox blockedCheckBox;
        private string abnType;

        public CourierAbonent Abonent;

        public EditAbonentForm()
        {
            ClientSize = new Size(509, 399);
            tabControl1 = new TabControl { Location = new Point(0, 0), Size = new Size(509, 349), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            tabPageMain = new TabPage("Абонент");
            certs = new TabPage("Сертификаты");
            tabPageUsers = new TabPage("Пользователи");
            tabPageSubAbonents = new TabPage("Подчиненные");
            tabPageExtra = new TabPage("Дополнительно");
            panelCerts = new Panel { Dock = DockStyle.Fill };
            panelUsers = new Panel { Dock = DockStyle.Fill };
            panelSubAbn = new Panel { Dock = DockStyle.Fill };
            AdditionalTabControl = new TabControl { Dock = DockStyle.Fill };
            certs.Controls.Add(panelCerts);
            tabPageUsers.Controls.Add(panelUsers);
            tabPageSubAbonents.Controls.Add(panelSubAbn);
            tabPageExtra.Controls.Add(AdditionalTabControl);
            tabControl1.TabPages.AddRange(new[] { tabPageMain, certs, tabPageUsers, tabPageSubAbonents, tabPageExtra });

            AbnNameLabel = label("Наименование:", 10, 19);
            CodeLabel = label("Код:", 10, 48);
            subjIdLabel = label("Идентификатор:", 230, 48);
            AbnCardLabel = label("ИНН:", 390, 48);
            EmailLabel = label("E-mail:", 10, 366);
            typeLabel = label("Тип:", 316, 368);
            nameErrorLabel = label("", 167, 36);
            codeErrorLabel = label("", 128, 66);
            emailErrorLabel = label("", 163, 361);
            foreach (Label l in new[] { nameErrorLabel, codeErrorLabel, emailErrorLabel }) l.ForeColor = Color.Red;
            nameTextBox = text("nameTextBox", 110, 16, 300);
            codeTextBox = text("codeTextBox", 128, 45, 94);
            identifierTextBox = text("identifierTextBox", 335, 45, 46);
            AbnCardTextEdit = text("AbnCardTextEdit", 430, 45, 101);
            emailTextBox = text("emailTextBox", 110, 361, 200);
            typeComboBox = new ComboBox { Location = new Point(348, 365), Enabled = false };
            blockedCheckBox = new CheckBox { Text = "Заблокирован", Location = new Point(12, 391), AutoSize = true };
            tabPageMain.Controls.AddRange(new Control[] { typeComboBox, blockedCheckBox });

            panel1 = new Panel { Location = new Point(0, 349), Size = new Size(509, 50), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            okButton = new Button { Text = "OK", Location = new Point(10, 12) };
            cancelButton = new Button { Text = "Отмена", Location = new Point(95, 12), DialogResult = DialogResult.Cancel };
            okButton.BackColor = cancelButton.BackColor = SystemColors.Control;
            panel1.Controls.AddRange(new Control[] { okButton, cancelButton });
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            CancelButton = cancelButton;
            okButton.Click += (s, e) => { if (acceptForm()) DialogResult = DialogResult.OK; };
        }

        private Label label(string text, int x, int y)
        {
            Label l = new Label { Text = text, Location = new Point(x, y), AutoSize = true };
            tabPageMain.Controls.Add(l);
            return l;
        }

        private TextBox text(string name, int x, int y, int width)
        {
            TextBox t = new TextBox { Name = name, Location = new Point(x, y), Width = width };
            tabPageMain.Controls.Add(t);
            return t;
        }

        public virtual string AbnType
        {
            get { return abnType; }
            set { abnType = value; }
        }

        /// <summary>
        /// Проверка кода абонента (переопределяется карточками)
        /// </summary>
        protected virtual bool checkAbnCode(string val)
        {
            return true;
        }

        /// <summary>
        /// Карточка абонента: новая или существующая; сохраняется по OK
        /// </summary>
        public bool edit(CourierAbonent abn)
        {
            Abonent = abn ?? new CourierAbonent { type = AbnType };
            typeComboBox.Items.Add(AbnType);
            typeComboBox.SelectedIndex = 0;
            nameTextBox.Text = Abonent.Name;
            codeTextBox.Text = Abonent.code;
            identifierTextBox.Text = Abonent.subjectIdentifier;
            AbnCardTextEdit.Text = Abonent.CardId;
            emailTextBox.Text = Abonent.email;
            blockedCheckBox.Checked = Abonent.blocked;
            if (Abonent.Id > 0)
                foreach (Control c in CourierFields.fields(this))
                {
                    string tag = CourierFields.setting(c, "XmlTagName"), value = String.IsNullOrEmpty(tag) ? "" : Abonent.getExtProperty(tag);
                    if (value != "") ((ICourierField)c).setValue(value);
                }
            return CourierGUI.Instance.showDialog(this) == DialogResult.OK;
        }

        /// <summary>
        /// Проверки карточки; при ошибках - сообщение и отказ, иначе абонент сохраняется
        /// </summary>
        public bool acceptForm()
        {
            List<string> errors = new List<string>();
            nameErrorLabel.Text = nameTextBox.Text.Trim() == "" ? "Не указано наименование" : "";
            codeErrorLabel.Text = checkAbnCode(codeTextBox.Text.Trim()) ? "" : "Неверный код абонента";
            foreach (Label l in new[] { nameErrorLabel, codeErrorLabel })
                if (l.Text != "") errors.Add(l.Text);
            errors.AddRange(CourierFields.check(this));
            if (errors.Count > 0)
            {
                CourierGUI.Instance.showWarningMessage("Карточка абонента заполнена неверно:\r\n" + String.Join("\r\n", errors));
                return false;
            }
            Abonent.type = AbnType;
            Abonent.Name = nameTextBox.Text.Trim();
            Abonent.code = codeTextBox.Text.Trim();
            Abonent.subjectIdentifier = identifierTextBox.Text.Trim();
            Abonent.CardId = AbnCardTextEdit.Text.Trim();
            Abonent.email = emailTextBox.Text.Trim();
            Abonent.blocked = blockedCheckBox.Checked;
            if (Abonent.Id == 0) Abonent.insert(); else Abonent.update();
            foreach (Control c in CourierFields.fields(this))
            {
                string tag = CourierFields.setting(c, "XmlTagName");
                if (!String.IsNullOrEmpty(tag)) Abonent.setExtProperty(tag, ((ICourierField)c).getValue());
            }
            return true;
        }
    }
}
