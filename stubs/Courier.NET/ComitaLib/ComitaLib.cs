// Часть заглушки хоста Courier.NET (stand-in): ComitaLib - новое имя библиотеки RennefenLib, те же классы.
using System;

namespace ComitaLib.util
{
    public class XmlUtil : RennefenLib.util.XmlUtil { }

    public class TextUtils : RennefenLib.util.TextUtils { }

    public class DBHelper : RennefenLib.util.DBHelper { }

    public class ComitaLogger : RennefenLib.util.RennefenLogger { }

    /// <summary>
    /// Исключение с сообщением для пользователя и уровнем (INFO, WARN, ERROR)
    /// </summary>
    public class RegularExceptionWithMessage : Exception
    {
        public string Level;

        public RegularExceptionWithMessage(string msg, string level) : base(msg)
        {
            Level = level;
        }
    }
}

namespace ComitaLib.engine
{
    public abstract class GenericArmEngine : RennefenLib.engine.GenericArmEngine { }

    public class GenericPluginsManager : RennefenLib.engine.GenericPluginsManager { }

    public class GenericArmGUI : RennefenLib.GUI.GenericArmGUI { }

    /// <summary>
    /// Папки документов: подстановка имен представлений в запросы
    /// </summary>
    public class GenericArmFolders
    {
        public static string resolveVariables(string sql)
        {
            return System.Text.RegularExpressions.Regex.Replace(sql, @"\$\{(\w+)\}", "$1");
        }
    }
}
