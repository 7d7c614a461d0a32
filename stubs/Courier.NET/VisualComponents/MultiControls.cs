// Часть заглушки хоста Courier.NET (stand-in): таблица и вкладки-клоны форм документов.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Courier.NET.VisualComponents
{
    /// <summary>
    /// Таблица: значение - строки (ячейки через табуляцию), во внешний XML - элемент на строку со столбцами-атрибутами
    /// </summary>
    public class CourierGridView : DataGridView, ICourierField
    {
        public delegate XmlNode GenerateXMLEventHandler(object sender, XmlNode parent);

        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText, ExternalColumnAttrs, RefCategory, RefColumns, TotalNumField;
        public bool ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader, TrimTextValue;
        public CourierDocumentBaseForm form;
        public CourierGridControls GridControls;
        public event GenerateXMLEventHandler GenerateExternalXml;

        private IEnumerable<DataGridViewRow> DataRows { get { return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow); } }

        private string cell(DataGridViewRow row, int i)
        {
            string v = Convert.ToString(row.Cells[i].Value) ?? "";
            return TrimTextValue ? v.Trim() : v;
        }

        public string getValue()
        {
            return String.Join("\n", DataRows.Select(r => String.Join("\t", Enumerable.Range(0, ColumnCount).Select(i => cell(r, i)))));
        }

        public void setValue(string value)
        {
            Rows.Clear();
            foreach (string line in value.Split('\n').Where(l => l != ""))
                Rows.Add(line.Split('\t'));
        }

        public string getExternalValue() { return getValue(); }

        /// <summary>
        /// Каждая ячейка должна соответствовать CheckPattern
        /// </summary>
        public bool fireCustomCheck(out string e)
        {
            e = "";
            if (String.IsNullOrEmpty(CheckPattern)) return true;
            foreach (DataGridViewRow r in DataRows)
                for (int i = 0; i < ColumnCount; i++)
                    if (!Regex.IsMatch(cell(r, i), CheckPattern))
                        e = "Строка " + (r.Index + 1) + ": значение не соответствует шаблону " + CheckPattern;
            return e == "";
        }

        public bool generateExternalXml(XmlNode parent)
        {
            if (GenerateExternalXml == null) return false;
            GenerateExternalXml(this, parent);
            return true;
        }

        /// <summary>
        /// Пишет элемент ExternalXMLField, в нем на каждую строку - элементы столбцов с именами из ExternalColumnAttrs (через запятую)
        /// </summary>
        public XmlNode writeToExternalXML1(XmlNode parent)
        {
            if (!Enabled || !DataRows.Any()) return null;
            string[] names = (ExternalColumnAttrs ?? "").Split(',');
            XmlNode el = RennefenLib.util.XmlUtil.AppendNode(parent, ExternalXMLField);
            foreach (DataGridViewRow r in DataRows)
                for (int i = 0; i < ColumnCount && i < names.Length; i++)
                    RennefenLib.util.XmlUtil.AppendNode(el, names[i].Trim(), cell(r, i));
            return el;
        }
    }

    /// <summary>
    /// Кнопки добавления и удаления строк таблицы
    /// </summary>
    public class CourierGridControls : UserControl
    {
        public CourierGridView GridView;
        public Form SubEditForm;

        public CourierGridControls()
        {
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Fill };
            Button add = new Button { Text = "Добавить" }, del = new Button { Text = "Удалить" };
            add.Click += (s, e) => GridView.Rows.Add();
            del.Click += (s, e) => { if (GridView.CurrentRow != null && !GridView.CurrentRow.IsNewRow) GridView.Rows.Remove(GridView.CurrentRow); };
            p.Controls.AddRange(new Control[] { add, del });
            Controls.Add(p);
        }
    }

    /// <summary>
    /// Вкладки с одинаковым содержимым: каждая - элемент ExternalXMLField во внешнем XML
    /// </summary>
    public class CourierCloneTabControl : TabControl
    {
        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText, TabNumPrefix, TotalNumField;
        public bool Required, DontCheckEmpty, IsDocHeader, DynamicTabs, ManuallyNamedTabs;
        public CourierDocumentBaseForm form;
        public CourierMultitabControls MultiTabControls;

        /// <summary>
        /// Вкладки с содержимым (пустые вкладки дизайнера не в счет)
        /// </summary>
        public List<TabPage> Pages { get { return TabPages.Cast<TabPage>().Where(p => p.Controls.Count > 0).ToList(); } }

        /// <summary>
        /// Новая вкладка с копией содержимого первой
        /// </summary>
        public TabPage addTab()
        {
            Control sample = Pages[0].Controls[0];
            Control copy = (Control)Activator.CreateInstance(sample.GetType());
            copy.Dock = sample.Dock;
            TabPage page = new TabPage((TabNumPrefix ?? Pages[0].Text) + " " + (Pages.Count + 1));
            page.Controls.Add(copy);
            TabPages.Add(page);
            SelectedTab = page;
            return page;
        }

        public void removeTab(TabPage page)
        {
            if (Pages.Count > 1) TabPages.Remove(page);
        }

        public void setTabCount(int count)
        {
            while (Pages.Count < count) addTab();
            while (Pages.Count > Math.Max(count, 1)) TabPages.Remove(Pages.Last());
        }
    }

    public class CourierMultitabControls : UserControl
    {
        public CourierCloneTabControl ClonedTabControl;
        public string EmptyLabel, TabTitleCtrlName;
        public event EventHandler TabAdded;

        public CourierMultitabControls()
        {
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Fill };
            Button add = new Button { Text = "Добавить" }, del = new Button { Text = "Удалить" };
            add.Click += (s, e) => addTab();
            del.Click += (s, e) => ClonedTabControl.removeTab(ClonedTabControl.SelectedTab);
            p.Controls.AddRange(new Control[] { add, del });
            Controls.Add(p);
        }

        public void addTab()
        {
            ClonedTabControl.addTab();
            if (TabAdded != null) TabAdded(this, EventArgs.Empty);
        }
    }
}
