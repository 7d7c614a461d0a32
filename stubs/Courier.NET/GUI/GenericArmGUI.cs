// Часть заглушки хоста Courier.NET (stand-in): сообщения и вопросы пользователю (окна WinForms, копия - в стандартный вывод).
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using RennefenLib.engine;
using RennefenLib.util;

namespace RennefenLib.GUI
{
    public class GenericArmGUI
    {
        protected static GenericArmGUI current;

        public static GenericArmGUI getInstance()
        {
            return Courier.NET.GUI.CourierGUI.Instance;
        }

        /// <summary>
        /// Показ сообщения: в стандартный вывод и окном
        /// </summary>
        protected virtual void show(MessageBoxIcon icon, string msg)
        {
            Console.WriteLine((icon == MessageBoxIcon.Error ? "Ошибка: " : icon == MessageBoxIcon.Warning ? "Внимание: " : "") + msg);
            MessageBox.Show(msg, "Курьер", MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Вопрос пользователю; ответ - его выбор в окне
        /// </summary>
        public virtual bool ask(MessageBoxIcon icon, string msg)
        {
            Console.WriteLine("[?] " + msg);
            bool yes = MessageBox.Show(msg, "Курьер", MessageBoxButtons.YesNo, icon) == DialogResult.Yes;
            Console.WriteLine(yes ? "Ответ: Да" : "Ответ: Нет");
            return yes;
        }

        /// <summary>
        /// Показ модальной формы; заполняет и закрывает ее пользователь
        /// </summary>
        public virtual DialogResult showDialog(Form form)
        {
            return form.ShowDialog();
        }

        /// <summary>
        /// Ввод текста пользователем; null - отказ
        /// </summary>
        public virtual string editText(string title, string text, bool multiline = true)
        {
            using (Form f = new Form { Text = title, Width = 800, Height = multiline ? 600 : 120 })
            {
                TextBox box = new TextBox { Multiline = multiline, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(box);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                return f.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }

        public void showMessage(string msg) { show(MessageBoxIcon.Information, msg); }

        public void showWarningMessage(string msg) { show(MessageBoxIcon.Warning, msg); }

        public void showErrorMessage(string msg) { show(MessageBoxIcon.Error, msg); }

        public void showErrorMessage(string msg, Exception e) { show(MessageBoxIcon.Error, msg + "\r\n" + e.Message); }

        public void showErrorMessage(string msg, string details) { show(MessageBoxIcon.Error, msg + "\r\n" + details); }

        public bool showWarningDlg(string msg) { return ask(MessageBoxIcon.Warning, msg); }

        public bool showWarningDlgYesNo(string msg) { return ask(MessageBoxIcon.Warning, msg); }

        public bool showErrorDlgYesNo(string msg) { return ask(MessageBoxIcon.Error, msg); }

        public bool showConfirmDlgYesNo(string msg) { return ask(MessageBoxIcon.Question, msg); }

        /// <summary>
        /// Показ документа через преобразование XSLT: страница пишется в tmp/, путь - в вывод
        /// </summary>
        public void showWithSaxon(IGenericArmDocument document, byte[] content, byte[] xslContent, bool showInShell)
        {
            XslCompiledTransform xsl = new XslCompiledTransform();
            xsl.Load(XmlReader.Create(new MemoryStream(xslContent)));
            string page = Path.Combine(Courier.NET.engine.CourierEngine.ProgramDir, "tmp", Path.GetFileNameWithoutExtension(document.filename) + ".html");
            using (FileStream fs = File.Create(page))
                xsl.Transform(XmlReader.Create(new MemoryStream(content)), null, fs);
            if (showInShell) GenericArmEngine.viewInShell(page);
        }

        public static void showProgressForm(string text, int percent)
        {
            RennefenLogger.info(text + (percent >= 0 ? " (" + percent + "%)" : ""));
        }

        public static void hideProgressForm()
        {
            RennefenLogger.info("Готово");
        }

        /// <summary>
        /// Ввод строки по шаблону; повторяется, пока значение не подойдет, или null при отказе
        /// </summary>
        public static string getSimpleTextInputFromUser(string title, string pattern, int maxLength, bool multiline,
            string defaultValue, string hint, bool allowEmpty, bool password)
        {
            string value = defaultValue;
            do
            {
                value = getInstance().editText(title, value, multiline);
            }
            while (value != null && !(allowEmpty && value == "") && !Regex.IsMatch(value, pattern));
            return value;
        }
    }

    /// <summary>
    /// Простая форма с кнопками OK и Отмена
    /// </summary>
    public class SimpleOKCancelForm : Form
    {
        protected Panel buttonsPanel;
        protected Button OKBtn, CancelBtn;

        public SimpleOKCancelForm()
        {
            buttonsPanel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            OKBtn = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 10, Top = 8 };
            CancelBtn = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Left = 95, Top = 8 };
            buttonsPanel.Controls.Add(OKBtn);
            buttonsPanel.Controls.Add(CancelBtn);
            Controls.Add(buttonsPanel);
            AcceptButton = OKBtn;
            CancelButton = CancelBtn;
        }
    }
}

namespace Courier.NET.GUI
{
    public class CourierGUI : ComitaLib.engine.GenericArmGUI
    {
        /// <summary>
        /// Текущий GUI программы (тест может поставить свой)
        /// </summary>
        public static CourierGUI Instance
        {
            get { return (CourierGUI)(current ?? (current = new CourierGUI())); }
            set { current = value; }
        }
    }
}

namespace Courier.NET
{
    /// <summary>
    /// Окно сеанса обмена
    /// </summary>
    public class MailExchangeForm
    {
        public static bool isCancelPressed = false;
    }
}
