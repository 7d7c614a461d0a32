// Часть заглушки хоста Courier.NET (stand-in): поля форм документов и карточек (значение по XmlTagName, XML по ExternalXMLField, проверки).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Courier.NET.VisualComponents
{
    public delegate bool CheckFieldEventHandler(object sender, out string errorMessage);

    /// <summary>
    /// Поле формы: значение для сохранения, значение для внешнего XML, своя проверка
    /// </summary>
    public interface ICourierField
    {
        string getValue();

        void setValue(string value);

        string getExternalValue();

        bool fireCustomCheck(out string errorMessage);
    }

    /// <summary>
    /// Элемент списка "текст|значение"
    /// </summary>
    public class TextAndValueItem
    {
        public string text, value;

        public static TextAndValueItem parse(object item)
        {
            string[] parts = item.ToString().Split('|');
            return new TextAndValueItem { text = parts[0], value = parts.Length > 1 ? parts[1] : parts[0] };
        }

        public override string ToString() { return text; }
    }

    public class CourierTextBox : TextBox, ICourierField
    {
        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText, DefaultProperty;
        public bool IsExternalXMLAttr, ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader, TrimTextValue;
        public CourierDocumentBaseForm form;
        public event CheckFieldEventHandler CustomCheck;

        public string getValue() { return TrimTextValue ? Text.Trim() : Text; }
        public void setValue(string value) { Text = value; }
        public string getExternalValue() { return getValue(); }
        public bool fireCustomCheck(out string e) { e = ""; return CustomCheck == null || CustomCheck(this, out e); }
    }

    public class CourierLabeledEdit : UserControl, ICourierField
    {
        public enum ControlsOrientation { Horizontal, Vertical }

        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText;
        public bool IsExternalXMLAttr, ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader, TrimTextValue;
        public CourierDocumentBaseForm form;
        public ControlsOrientation Orientation;
        public event CheckFieldEventHandler CustomCheck;
        public CourierTextBox textBox = new CourierTextBox { Dock = DockStyle.Top };
        private readonly Label label = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 16 };

        public CourierLabeledEdit()
        {
            Controls.Add(textBox);
            Controls.Add(label);
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            textBox.Leave += (s, e) => OnLeave(e);
        }

        public string LabelText { get { return label.Text; } set { label.Text = value; } }
        public Font LabelFont { get { return label.Font; } set { label.Font = value; } }
        public Color LabelColor { get { return label.ForeColor; } set { label.ForeColor = value; } }
        public int MaxTextLength { get { return textBox.MaxLength; } set { textBox.MaxLength = value; } }
        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; } }
        public override string Text { get { return textBox.Text; } set { textBox.Text = value; } }
        public override Color ForeColor { get { return textBox.ForeColor; } set { textBox.ForeColor = value; } }

        public string getValue() { return TrimTextValue ? Text.Trim() : Text; }
        public void setValue(string value) { Text = value; }
        public string getExternalValue() { return getValue(); }
        public bool fireCustomCheck(out string e) { e = ""; return CustomCheck == null || CustomCheck(this, out e); }
    }

    public class CourierLabel : Label, ICourierField
    {
        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText, DefaultProperty;
        public bool IsExternalXMLAttr, ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader, TrimTextValue;
        public CourierDocumentBaseForm form;

        public string getValue() { return Text; }
        public void setValue(string value) { Text = value; }
        public string getExternalValue() { return Text; }
        public bool fireCustomCheck(out string e) { e = ""; return true; }
    }

    public class CourierCheckBox : CheckBox, ICourierField
    {
        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText;
        public bool IsExternalXMLAttr, ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader;
        public CourierDocumentBaseForm form;
        public event CheckFieldEventHandler CustomCheck;

        public string getValue() { return Checked ? "1" : "0"; }
        public void setValue(string value) { Checked = value == "1"; }
        public string getExternalValue() { return getValue(); }
        public bool fireCustomCheck(out string e) { e = ""; return CustomCheck == null || CustomCheck(this, out e); }
    }

    public class CourierDatePicker : DateTimePicker, ICourierField
    {
        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText, ExternalXMLDateFormat;
        public bool IsExternalXMLAttr, ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader;
        public CourierDocumentBaseForm form;
        public Label TitleLabel;
        public event CheckFieldEventHandler CustomCheck;

        public string getValue() { return Value.ToString("dd.MM.yyyy"); }
        public void setValue(string value) { Value = DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.InvariantCulture); }
        public string getExternalValue() { return Value.ToString(ExternalXMLDateFormat ?? "dd.MM.yyyy"); }
        public bool fireCustomCheck(out string e) { e = ""; return CustomCheck == null || CustomCheck(this, out e); }
    }

    public class CourierComboBox : ComboBox, ICourierField
    {
        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText, ItemTextFormat, Reference;
        public bool IsExternalXMLAttr, ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader, ShowItemsToolTip;
        public CourierDocumentBaseForm form;

        /// <summary>
        /// Элементы "текст|значение" становятся TextAndValueItem
        /// </summary>
        public void convertItems()
        {
            if (Items.Cast<object>().All(i => i is TextAndValueItem)) return;
            object[] items = Items.Cast<object>().Select(i => i as TextAndValueItem ?? TextAndValueItem.parse(i)).ToArray();
            Items.Clear();
            Items.AddRange(items);
        }

        public string getValue()
        {
            convertItems();
            return SelectedItem == null ? "" : ((TextAndValueItem)SelectedItem).value;
        }

        public void setValue(string value)
        {
            convertItems();
            SelectedItem = Items.Cast<TextAndValueItem>().FirstOrDefault(i => i.value == value);
        }

        public string getExternalValue() { return getValue(); }
        public bool fireCustomCheck(out string e) { e = ""; return true; }
    }

    /// <summary>
    /// Выбор из справочника (файл refs/КАТЕГОРИЯ.tsv рядом с программой: строка заголовков, первый столбец - ключ)
    /// </summary>
    public class ReferencePicker : UserControl, ICourierField
    {
        public delegate XmlNode GenerateXMLEventHandler(object sender, XmlNode parent);

        public string XmlTagName, ExternalXMLField, CheckPattern, Description, ToolTipText, ReferenceCategory, SelectCriteria, TextTemplate;
        public bool IsExternalXMLAttr, ExternalXMLWriteEmpty, Required, DontCheckEmpty, IsDocHeader, UseKeyAsValueText, AllowCustomValue;
        public CourierDocumentBaseForm form;
        public event CheckFieldEventHandler CustomCheck;
        public event GenerateXMLEventHandler GenerateExternalXml;
        private readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private List<Dictionary<string, string>> rows;

        public ReferencePicker()
        {
            Controls.Add(combo);
            combo.SelectedIndexChanged += (s, e) => OnTextChanged(e);
        }

        private List<Dictionary<string, string>> Rows
        {
            get
            {
                if (rows != null) return rows;
                string[] lines = File.ReadAllLines(Path.Combine(Courier.NET.engine.CourierEngine.ProgramDir, "refs", ReferenceCategory + ".tsv"), Encoding.UTF8)
                    .Where(l => !l.StartsWith("#")).ToArray();
                string[] columns = lines[0].Split('\t');
                rows = lines.Skip(1).Where(l => l.Trim() != "")
                    .Select(l => columns.Zip(l.Split('\t'), (c, v) => new { c, v }).ToDictionary(x => x.c, x => x.v)).ToList();
                combo.Items.AddRange(rows.Select(r => (object)System.Text.RegularExpressions.Regex.Replace(TextTemplate ?? "${" + columns[0] + "}",
                    @"\$\{([^}]+)\}", m => r.ContainsKey(m.Groups[1].Value) ? r[m.Groups[1].Value] : "")).ToArray());
                return rows;
            }
        }

        private Dictionary<string, string> SelectedRow
        {
            get { return Rows.Count > 0 && combo.SelectedIndex >= 0 ? rows[combo.SelectedIndex] : null; }
        }

        public string SelectedKey { get { return SelectedRow == null ? "" : SelectedRow.Values.First(); } }

        public override string Text { get { return combo.Text; } set { setValue(value); } }

        public string getValue() { return SelectedKey; }

        public void setValue(string value)
        {
            combo.SelectedIndex = Rows.FindIndex(r => r.Values.First() == value);
        }

        public string getExternalValue() { return SelectedKey; }

        public bool fireCustomCheck(out string e) { e = ""; return CustomCheck == null || CustomCheck(this, out e); }

        /// <summary>
        /// Своя запись во внешний XML, если задан обработчик GenerateExternalXml
        /// </summary>
        public bool generateExternalXml(XmlNode parent)
        {
            if (GenerateExternalXml == null) return false;
            GenerateExternalXml(this, parent);
            return true;
        }

        /// <summary>
        /// Атрибуты узла из столбцов выбранной строки справочника: имя атрибута - имя столбца
        /// </summary>
        public void fillExternalXmlNodeAttributes(XmlNode node, Dictionary<string, string> attributes)
        {
            if (SelectedRow == null) return;
            foreach (KeyValuePair<string, string> a in attributes)
                RennefenLib.util.XmlUtil.setAttrValue(node, a.Key, SelectedRow[a.Value]);
        }
    }

    public class CourierGroupBox : GroupBox
    {
        public string Description, ExternalXMLField, ToolTipText;

        /// <summary>
        /// Пишет поля группы во внешний XML в указанный узел
        /// </summary>
        public void writeToExternalXML(XmlNode root)
        {
            CourierFields.writeExternal(this, root);
        }
    }

    public class CourierPanel : Panel
    {
        public string Description, ExternalXMLField, ToolTipText;
    }

    public class CourierUserControl : UserControl
    {
        public string Description, ExternalXMLField, ToolTipText, XmlTagName;
    }
}
