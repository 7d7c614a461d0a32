// Часть заглушки хоста Courier.NET (stand-in): стандартный плагин импорта файла, окно выбора файла и фильтр разбора файлов.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ComitaLib.GUI;
using ComitaLib.util;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;

namespace ComitaLib.GUI
{
    /// <summary>
    /// Фильтр разбора файла для списка окна выбора: доп. столбцы и шрифт строки
    /// </summary>
    public class DefaultFileParsingFilter
    {
        protected string fullPath;
        public Dictionary<string, string> headers = new Dictionary<string, string>();
        public bool strikeoutAlreadyImported = true;
        protected Font strikeoutFont = new Font(SystemFonts.DefaultFont, FontStyle.Strikeout);

        public virtual bool isContentSuitable() { return true; }

        public virtual bool parse(string fullpath)
        {
            fullPath = fullpath;
            return true;
        }

        public virtual Font getItemFont() { return null; }

        public virtual String[] getExtraColumnNames() { return new String[0]; }
    }
}

namespace CourierPluginStandard.standard_plugins
{
    public class StandardImportDocPlugin : CourierDocPluginBase
    {
        protected string internalName;
        protected bool docChecked;

        public virtual string getFileDialogFilter() { return "Все файлы|*.*"; }

        public virtual Type getFileParsingFilterType() { return typeof(DefaultFileParsingFilter); }

        public virtual void showPrintForm(string filename, byte[] content) { RennefenLib.engine.GenericArmEngine.viewInShell(filename); }

        protected virtual string getFormTitle() { return "Импорт документа"; }

        public string FormTitle { get { return getFormTitle(); } }

        protected virtual string generateInternalFileName(string filename) { return filename; }

        protected virtual string generateDescription() { return internalName; }

        protected virtual void addExtraHeaders(XmlNode docnode) { }

        protected virtual void checkImportAvailability() { }

        protected virtual string getTargetAbonentsQuery() { return "ABN_DELETED=0 AND ABN_BLOCKED=0"; }

        public virtual bool isAvailableForAbonent(CourierAbonent abn, out string errorMessage)
        {
            errorMessage = "";
            return true;
        }

        /// <summary>
        /// Разбор и проверка файла: по умолчанию - корректность XML
        /// </summary>
        protected virtual bool parseAndCheck(string filename)
        {
            new XmlDocument().Load(filename);
            docChecked = true;
            return true;
        }

        protected virtual void initDocument(string fname, bool docChecked)
        {
            DefaultDocumentPlugin docPlugin = engine.PluginsManager.getPlugin<DefaultDocumentPlugin>(docType, code);
            document = new CourierDocument(engine.getDBConnection(), engine);
            document.init(docType, code, "", internalName, "", engine.LocalOrganization.Id, 0,
                docChecked && docPlugin != null ? docPlugin.getCheckedDocState() : "DRAFT");
        }

        /// <summary>
        /// Импорт файла: проверки, получатель из getTargetAbonentsQuery, документ с файлом и заголовками
        /// </summary>
        public int? import(string filename)
        {
            internalName = generateInternalFileName(Path.GetFileName(filename));
            if (!parseAndCheck(filename)) return null;
            try
            {
                checkImportAvailability();
            }
            catch (RegularExceptionWithMessage e)
            {
                CourierGUI.Instance.showWarningMessage(e.Message);
                return null;
            }
            CourierAbonent recipient = AGenericDBRecord.get<CourierAbonent>(getTargetAbonentsQuery());
            if (recipient == null)
            {
                CourierGUI.Instance.showWarningMessage("Не обнаружен абонент-получатель документа");
                return null;
            }
            initDocument(filename, docChecked);
            document.receiverAbnId = recipient.Id;
            document.description = generateDescription();
            XmlDocument xml = document.generateXmlHeaders();
            XmlNode docNode = document.getDocumentXmlNode(xml);
            XmlUtil.setAttrValue(docNode, "Источник", "IMPORTED");
            addExtraHeaders(docNode);
            document.insert();
            document.updateDocContentXML(xml);
            engine.Filestore.writeFile(document.Id, document.filename, File.ReadAllBytes(filename));
            document.addDocHistoryItem("INFO", "IMPORT", "Импортирован файл " + filename);
            return document.Id;
        }

        /// <summary>
        /// Просмотр файла из окна выбора
        /// </summary>
        public void preview(string filename)
        {
            document = new CourierDocument { filename = Path.GetFileName(filename) };
            showPrintForm(filename, File.ReadAllBytes(filename));
        }
    }

    /// <summary>
    /// Окно выбора файла для импорта: каталог, файлы по фильтру плагина со столбцами его фильтра разбора
    /// </summary>
    public class ImportFileDialog : Form
    {
        private readonly StandardImportDocPlugin plugin;
        private readonly TextBox dirBox = new TextBox { Dock = DockStyle.Top, Text = Environment.CurrentDirectory };
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };

        public ImportFileDialog(StandardImportDocPlugin plugin)
        {
            this.plugin = plugin;
            Text = plugin.FormTitle;
            Width = 800;
            Height = 500;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35 };
            Button ok = new Button { Text = "Импорт", DialogResult = DialogResult.OK };
            Button view = new Button { Text = "Просмотр" };
            Button browse = new Button { Text = "Каталог..." }, cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { ok, view, browse, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(list);
            Controls.Add(dirBox);
            Controls.Add(buttons);
            dirBox.TextChanged += (s, e) => fill();
            view.Click += (s, e) => { if (SelectedFile != null) plugin.preview(SelectedFile); };
            browse.Click += (s, e) =>
            {
                using (FolderBrowserDialog d = new FolderBrowserDialog { SelectedPath = dirBox.Text })
                    if (d.ShowDialog() == DialogResult.OK) dirBox.Text = d.SelectedPath;
            };
            fill();
        }

        public string SelectedFile
        {
            get { return list.SelectedItems.Count == 0 ? null : (string)list.SelectedItems[0].Tag; }
        }

        private void fill()
        {
            list.Clear();
            list.Columns.Add("Файл", 250);
            DefaultFileParsingFilter sample = (DefaultFileParsingFilter)Activator.CreateInstance(plugin.getFileParsingFilterType());
            foreach (string column in sample.getExtraColumnNames()) list.Columns.Add(column, 120);
            if (!Directory.Exists(dirBox.Text)) return;
            string pattern = plugin.getFileDialogFilter().Split('|').Last();
            foreach (string path in Directory.GetFiles(dirBox.Text, pattern))
            {
                DefaultFileParsingFilter filter = (DefaultFileParsingFilter)Activator.CreateInstance(plugin.getFileParsingFilterType());
                ListViewItem item = new ListViewItem(Path.GetFileName(path)) { Tag = path };
                try
                {
                    if (!filter.isContentSuitable() || !filter.parse(path)) continue;
                    foreach (string column in filter.getExtraColumnNames())
                        item.SubItems.Add(filter.headers.ContainsKey(column) ? filter.headers[column] : "");
                    item.Font = filter.getItemFont() ?? item.Font;
                }
                catch (Exception e)
                {
                    item.SubItems.Add(e.Message);
                }
                list.Items.Add(item);
                Console.WriteLine(String.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text))
                    + (item.Font.Strikeout ? "\t(уже импортирован)" : ""));
            }
        }

        public static string choose(StandardImportDocPlugin plugin)
        {
            using (ImportFileDialog dlg = new ImportFileDialog(plugin))
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedFile : null;
        }
    }
}
