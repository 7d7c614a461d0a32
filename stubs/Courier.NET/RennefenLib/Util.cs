// Часть заглушки хоста Courier.NET (stand-in): утилиты библиотеки RennefenLib (XML, текст, БД, журнал).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using com.rennefen.mns.formatchecker.intf;
using Courier.NET.engine;

namespace com.rennefen.mns.formatchecker.intf
{
    /// <summary>
    /// Ошибка проверки формата
    /// </summary>
    public interface IMNSFormatError
    {
        string Message { get; }
        int LineNumber { get; }
    }
}

namespace RennefenLib.util
{
    /// <summary>
    /// Ошибка проверки по схеме
    /// </summary>
    public class XsdFormatError : IMNSFormatError
    {
        public string Message { get; set; }
        public int LineNumber { get; set; }
    }

    public class XmlUtil
    {
        public static XmlElement AppendNode(XmlNode parent, string name, string text = null)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement el = doc.CreateElement(name, parent is XmlDocument ? "" : parent.NamespaceURI);
            if (text != null) el.InnerText = text;
            parent.AppendChild(el);
            return el;
        }

        public static string getAttrValue(XmlNode node, string name)
        {
            XmlAttribute at = node == null || node.Attributes == null ? null : node.Attributes[name];
            return at == null ? "" : at.Value;
        }

        public static void setAttrValue(XmlNode node, string name, string value)
        {
            XmlAttribute at = node.Attributes[name];
            if (at == null)
            {
                at = node.OwnerDocument.CreateAttribute(name);
                node.Attributes.Append(at);
            }
            at.Value = value ?? "";
        }

        /// <summary>
        /// Устанавливает атрибут, только если значение задано
        /// </summary>
        public static void setAttrValueIfNull(XmlNode node, string name, string value)
        {
            if (!String.IsNullOrEmpty(value)) setAttrValue(node, name, value);
        }

        public static XmlNode getFirstSubnodeByTag(XmlNode node, string tag)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element) continue;
                if (child.Name == tag) return child;
                XmlNode found = getFirstSubnodeByTag(child, tag);
                if (found != null) return found;
            }
            return null;
        }

        public static byte[] getXmlByteArray(XmlDocument doc, Encoding encoding, bool indent)
        {
            MemoryStream mem = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = encoding, Indent = indent };
            using (XmlWriter w = XmlWriter.Create(mem, settings))
                doc.Save(w);
            return mem.ToArray();
        }

        public static Encoding getXmlEncodingFast(byte[] content)
        {
            string head = Encoding.ASCII.GetString(content, 0, Math.Min(200, content.Length));
            Match m = Regex.Match(head, "encoding=[\"']([^\"']+)[\"']");
            return m.Success ? Encoding.GetEncoding(m.Groups[1].Value) : Encoding.UTF8;
        }

        /// <summary>
        /// Проверка по схеме (путь к схеме - относительно каталога программы)
        /// </summary>
        public static List<IMNSFormatError> xsdCheck1(byte[] content, string xsdPath)
        {
            List<IMNSFormatError> errors = new List<IMNSFormatError>();
            XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            settings.Schemas.Add(null, Path.Combine(Courier.NET.engine.CourierEngine.ProgramDir, xsdPath));
            settings.ValidationEventHandler += (s, e) =>
                errors.Add(new XsdFormatError { Message = e.Message, LineNumber = e.Exception == null ? 0 : e.Exception.LineNumber });
            try
            {
                using (XmlReader r = XmlReader.Create(new MemoryStream(content), settings))
                    while (r.Read()) { }
            }
            catch (XmlException ex)
            {
                errors.Add(new XsdFormatError { Message = ex.Message, LineNumber = ex.LineNumber });
            }
            return errors;
        }

        public static List<string> xsdCheck(Stream content, string xsdPath)
        {
            MemoryStream mem = new MemoryStream();
            content.CopyTo(mem);
            return getErrorsAsStringList(xsdCheck1(mem.ToArray(), xsdPath));
        }

        public static List<string> getErrorsAsStringList(List<IMNSFormatError> errors)
        {
            List<string> result = new List<string>();
            if (errors != null)
                foreach (IMNSFormatError e in errors)
                    result.Add((e.LineNumber > 0 ? "Строка " + e.LineNumber + ": " : "") + e.Message);
            return result;
        }
    }

    public class TextUtils
    {
        public static string addLeadingZeros(int value, int length)
        {
            return value.ToString().PadLeft(length, '0');
        }

        public static string getCommaSeparatedList(List<string> items, bool quote, string separator)
        {
            List<string> list = new List<string>();
            foreach (string s in items) list.Add(quote ? "'" + s + "'" : s);
            return String.Join(separator, list);
        }

        public static string getGUIDNoDashes()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static string getGUIDWithDases(string guid)
        {
            return new Guid(guid).ToString("D");
        }
    }

    /// <summary>
    /// Выполнение запросов к БД программы
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Переводит T-SQL плагина в SQL базы (SQLite)
        /// </summary>
        public static string translate(string sql)
        {
            Match top = Regex.Match(sql, @"SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "SELECT ") + " LIMIT " + top.Groups[1].Value;
            return Regex.Replace(sql, @"getDate\(\)\s*(-\s*(\d+))?", m => m.Groups[2].Success
                ? "datetime('now','localtime','-" + m.Groups[2].Value + " days')" : "datetime('now','localtime')", RegexOptions.IgnoreCase);
        }

        public static IDbCommand createCommand(string sql, params object[] args)
        {
            IDbCommand cmd = CourierEngine.Instance.getDBConnection().CreateCommand();
            cmd.CommandText = translate(sql);
            for (int i = 0; i < args.Length; i++)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = "@param" + (i + 1);
                object v = args[i];
                p.Value = v == null ? DBNull.Value : v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : v is bool ? ((bool)v ? 1 : 0) : v;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public static T executeScalar<T>(string sql, params object[] args)
        {
            using (IDbCommand cmd = createCommand(sql, args))
            {
                object v = cmd.ExecuteScalar();
                if (v == null || v is DBNull) return default(T);
                Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                return (T)Convert.ChangeType(v, t);
            }
        }

        public static int executeNonQuery(string sql, params object[] args)
        {
            using (IDbCommand cmd = createCommand(sql, args))
                return cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Журнал программы (файл courier.log в каталоге данных)
    /// </summary>
    public class RennefenLogger
    {
        public static string LogFile;

        protected static void write(string level, string msg)
        {
            if (LogFile != null)
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + msg + Environment.NewLine);
        }

        public static void info(string msg) { write("INFO", msg); }

        public static void infoDevMode(string msg) { if (RennefenLib.engine.GenericArmEngine.devMode) write("DEBUG", msg); }

        public static void warn(string msg) { write("WARN", msg); }

        public static void error(string msg, Exception e = null) { write("ERROR", msg + (e == null ? "" : ": " + e)); }
    }
}
