// Часть заглушки хоста Courier.NET (stand-in): обход полей формы - сохранение, загрузка, проверки, внешний XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using RennefenLib.util;

namespace Courier.NET.VisualComponents
{
    public static class CourierFields
    {
        const string TAB_TAG = "Вкладка";

        public static string setting(object c, string name)
        {
            var f = c.GetType().GetField(name);
            return f == null ? null : f.GetValue(c) as string;
        }

        public static bool flag(object c, string name)
        {
            var f = c.GetType().GetField(name);
            return f != null && (bool)f.GetValue(c);
        }

        /// <summary>
        /// Поля формы (без вложенных элементов самих полей)
        /// </summary>
        public static IEnumerable<Control> fields(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is ICourierField) yield return c;
                else foreach (Control f in fields(c)) yield return f;
            }
        }

        private static XmlNode child(XmlNode node, string name)
        {
            return node.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.Name == name);
        }

        /// <summary>
        /// Сохраняет значения полей элементами по XmlTagName; вкладки-клоны - элементом с вкладками
        /// </summary>
        public static void save(Control root, XmlNode node)
        {
            foreach (Control c in root.Controls)
            {
                string tag = setting(c, "XmlTagName");
                CourierCloneTabControl tabs = c as CourierCloneTabControl;
                if (tabs != null && !String.IsNullOrEmpty(tag))
                {
                    XmlNode old = child(node, tag);
                    if (old != null) node.RemoveChild(old);
                    XmlNode el = XmlUtil.AppendNode(node, tag);
                    foreach (TabPage page in tabs.Pages) save(page, XmlUtil.AppendNode(el, TAB_TAG));
                }
                else if (c is ICourierField)
                {
                    if (String.IsNullOrEmpty(tag)) continue;
                    XmlNode el = child(node, tag) ?? XmlUtil.AppendNode(node, tag);
                    el.InnerText = ((ICourierField)c).getValue();
                }
                else save(c, node);
            }
        }

        public static void load(Control root, XmlNode node)
        {
            foreach (Control c in root.Controls)
            {
                string tag = setting(c, "XmlTagName");
                XmlNode el = String.IsNullOrEmpty(tag) ? null : child(node, tag);
                CourierCloneTabControl tabs = c as CourierCloneTabControl;
                if (tabs != null)
                {
                    if (el == null) continue;
                    List<XmlNode> pages = el.ChildNodes.Cast<XmlNode>().ToList();
                    tabs.setTabCount(pages.Count);
                    for (int i = 0; i < pages.Count; i++) load(tabs.Pages[i], pages[i]);
                }
                else if (c is ICourierField)
                {
                    if (el != null) ((ICourierField)c).setValue(el.InnerText);
                }
                else load(c, node);
            }
        }

        /// <summary>
        /// Проверки доступных полей: Required, CheckPattern, CustomCheck; поля с ошибками - в failed, если задан
        /// </summary>
        public static List<string> check(Control root, List<Control> failed = null)
        {
            List<string> errors = new List<string>();
            foreach (Control c in fields(root).Where(c => c.Enabled))
            {
                string name = setting(c, "Description") ?? c.Name, value = ((ICourierField)c).getValue(), pattern = setting(c, "CheckPattern"), error;
                if (value == "" && flag(c, "Required") && !flag(c, "DontCheckEmpty"))
                    errors.Add(name + ": поле обязательно для заполнения");
                else if (value != "" && !String.IsNullOrEmpty(pattern) && !(c is CourierGridView) && !Regex.IsMatch(value, pattern))
                    errors.Add(name + ": значение \"" + value + "\" не соответствует формату");
                else if (!((ICourierField)c).fireCustomCheck(out error))
                    errors.Add(name + ": " + error);
                else continue;
                if (failed != null) failed.Add(c);
            }
            return errors;
        }

        /// <summary>
        /// Внешний XML: поле с IsExternalXMLAttr - атрибут, иначе элемент; контейнер с ExternalXMLField - элемент,
        /// без него - его поля пишутся в родителя; недоступные и пустые поля пропускаются, если не ExternalXMLWriteEmpty
        /// </summary>
        public static void writeExternal(Control root, XmlNode parent)
        {
            foreach (Control c in root.Controls)
            {
                string ext = setting(c, "ExternalXMLField");
                CourierCloneTabControl tabs = c as CourierCloneTabControl;
                if (tabs != null)
                {
                    if (!tabs.Enabled || String.IsNullOrEmpty(ext)) continue;
                    foreach (TabPage page in tabs.Pages) writeContainer(page, parent, ext);
                }
                else if (c is ReferencePicker && ((ReferencePicker)c).generateExternalXml(parent)) { }
                else if (c is CourierGridView && ((CourierGridView)c).generateExternalXml(parent)) { }
                else if (c is ICourierField)
                {
                    string value = ((ICourierField)c).getExternalValue();
                    if (String.IsNullOrEmpty(ext) || ((!c.Enabled || value == "") && !flag(c, "ExternalXMLWriteEmpty"))) continue;
                    if (flag(c, "IsExternalXMLAttr")) XmlUtil.setAttrValue(parent, ext, value);
                    else XmlUtil.AppendNode(parent, ext, value);
                }
                else if (String.IsNullOrEmpty(ext)) writeExternal(c, parent);
                else writeContainer(c, parent, ext);
            }
        }

        private static void writeContainer(Control c, XmlNode parent, string name)
        {
            XmlNode el = XmlUtil.AppendNode(parent, name);
            writeExternal(c, el);
            if (el.Attributes.Count == 0 && !el.HasChildNodes) parent.RemoveChild(el);
        }
    }
}
