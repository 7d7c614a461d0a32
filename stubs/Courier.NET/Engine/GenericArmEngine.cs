// Часть заглушки хоста Courier.NET (stand-in): ядро АРМ библиотеки RennefenLib - настройки, менеджер плагинов.
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace RennefenLib.engine
{
    /// <summary>
    /// Документ АРМ
    /// </summary>
    public interface IGenericArmDocument
    {
        string filename { get; set; }
    }

    public abstract class GenericArmEngine
    {
        public static bool devMode = false;

        /// <summary>
        /// Файл настроек: settings.xml, раздел - элемент, настройка - атрибут
        /// </summary>
        public string SettingsFile;

        protected XmlDocument loadSettings()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(SettingsFile)) doc.Load(SettingsFile);
            else doc.AppendChild(doc.CreateElement("settings"));
            return doc;
        }

        public string getSetting(string section, string name, string defaultValue = "")
        {
            XmlElement el = loadSettings().DocumentElement[section];
            return el != null && el.HasAttribute(name) ? el.GetAttribute(name) : defaultValue;
        }

        public void setSetting(string section, string name, string value)
        {
            XmlDocument doc = loadSettings();
            XmlElement el = doc.DocumentElement[section] ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(section));
            el.SetAttribute(name, value ?? "");
            doc.Save(SettingsFile);
        }

        /// <summary>
        /// Открывает файл программой, связанной с ним в системе
        /// </summary>
        public static void viewInShell(string fileName)
        {
            Console.WriteLine("Файл для просмотра: " + fileName);
            try { Process.Start("xdg-open", "\"" + fileName + "\""); }
            catch (Exception e) { RennefenLib.util.RennefenLogger.warn("Не удалось открыть " + fileName + ": " + e.Message); }
        }
    }

    public class GenericPluginsManager
    {
        /// <summary>
        /// Истина, пока менеджер создает экземпляры плагинов, чтобы прочесть их описание
        /// </summary>
        public static bool pluginsLoadingInProgress = false;
    }
}
