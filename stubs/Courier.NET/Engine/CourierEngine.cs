// Часть заглушки хоста Courier.NET (stand-in): ядро АРМ Курьер - каталог данных, БД SQLite, хранилище, плагины.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Courier.NET.DB;
using RennefenLib.util;

namespace Courier.NET.engine
{
    /// <summary>
    /// Пользователь АРМ (из настроек User/Name и User/Phone)
    /// </summary>
    public class CourierUser
    {
        public string name, phone;
    }

    /// <summary>
    /// Особенности SQL базы данных
    /// </summary>
    public class CourierDbAdapter
    {
        public string SQLFALSE = "0";

        /// <summary>
        /// Добавляет к выборке документов столбцы с их заголовками (по имени заголовка)
        /// </summary>
        public string joinDocHeadersToQuery(string sql, params string[] headers)
        {
            string cols = "", joins = "";
            for (int i = 0; i < headers.Length; i++)
            {
                cols += ", H" + i + ".HEADER_VALUE AS [" + headers[i] + "]";
                joins += " LEFT JOIN DOC_HEADERS H" + i + " ON H" + i + ".HEADER_DOC_ID=Q.DOC_ID AND H" + i + ".HEADER_NAME='" + headers[i] + "'";
            }
            return "SELECT Q.*" + cols + " FROM (" + sql + ") Q" + joins;
        }
    }

    public class CourierEngine : ComitaLib.engine.GenericArmEngine
    {
        public static CourierEngine Instance;

        /// <summary>
        /// Каталог программы (и плагинов, XDesc/, xml/, refs/, tmp/)
        /// </summary>
        public static readonly string ProgramDir = AppDomain.CurrentDomain.BaseDirectory;

        public string DataDir;
        public CourierDbAdapter dbAdapter = new CourierDbAdapter();
        public CourierPluginsManager PluginsManager;
        public ICourierFilestore Filestore;
        private IDbConnection connection;

        // Схема БД: текст сравнивается без учета регистра, как на SQL Server
        const string SCHEMA = @"
CREATE TABLE IF NOT EXISTS ABONENTS (ABN_ID INTEGER PRIMARY KEY AUTOINCREMENT, ABN_NAME TEXT COLLATE NOCASE, ABN_TYPE TEXT COLLATE NOCASE,
 ABN_CODE TEXT COLLATE NOCASE, ABN_SUBJ_ID TEXT COLLATE NOCASE, ABN_CARD_ID TEXT COLLATE NOCASE, ABN_EMAIL TEXT COLLATE NOCASE,
 ABN_BLOCKED INTEGER DEFAULT 0, ABN_DELETED INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS ABN_PROPS (PROP_ABN_ID INTEGER, PROP_NAME TEXT COLLATE NOCASE, PROP_VALUE TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS CERTS (CERT_ID INTEGER PRIMARY KEY AUTOINCREMENT, CERT_ABN_ID INTEGER, CERT_THUMBPRINT TEXT COLLATE NOCASE,
 CERT_OWNER_FIO TEXT, CERT_SIGN_RIGHTS INTEGER, CERT_REVOKED INTEGER DEFAULT 0, CERT_NOT_BEFORE TEXT, CERT_NOT_AFTER TEXT);
CREATE TABLE IF NOT EXISTS DOCS (DOC_ID INTEGER PRIMARY KEY AUTOINCREMENT, DOC_TYPE TEXT COLLATE NOCASE, DOC_CODE TEXT COLLATE NOCASE,
 DOC_VERSION TEXT, DOC_FILENAME TEXT COLLATE NOCASE, DOC_DESCRIPTION TEXT, DOC_SENDER_ABN_ID INTEGER, DOC_RECIPIENT_ABN_ID INTEGER,
 DOC_STATE TEXT COLLATE NOCASE, DOC_EXT_STATE TEXT COLLATE NOCASE, DOC_READ_STATE TEXT, DOC_GUID TEXT COLLATE NOCASE,
 DOC_INCOMING INTEGER DEFAULT 0, DOC_SERVICE INTEGER DEFAULT 0, DOC_PURGED INTEGER DEFAULT 0, DOC_FOLDER TEXT,
 DOC_CREATE_DATE TEXT, DOC_TRANSFER_DATE TEXT, DOC_SIGN_DATE TEXT, DOC_RELATED_ID INTEGER, DOC_RELATED_ORIG_ID INTEGER, DOC_CONTENT_XML TEXT);
CREATE TABLE IF NOT EXISTS DOC_HEADERS (HEADER_DOC_ID INTEGER, HEADER_NAME TEXT COLLATE NOCASE, HEADER_VALUE TEXT COLLATE NOCASE);
CREATE TABLE IF NOT EXISTS DOC_HISTORY (HIST_ID INTEGER PRIMARY KEY AUTOINCREMENT, HIST_DOC_ID INTEGER, HIST_DATE TEXT, HIST_LEVEL TEXT,
 HIST_SOURCE TEXT, HIST_TEXT TEXT, HIST_RELATED_DOC_ID INTEGER);
CREATE TABLE IF NOT EXISTS SIGNATURES (SIGN_ID INTEGER PRIMARY KEY AUTOINCREMENT, SIGN_DOC_ID INTEGER, SIGN_FIO TEXT, SIGN_THUMBPRINT TEXT COLLATE NOCASE,
 SIGN_FLAGS INTEGER, SIGN_DATE TEXT, SIGN_FILE TEXT);
CREATE VIEW IF NOT EXISTS V_OUT_DOCS AS SELECT * FROM DOCS WHERE DOC_INCOMING=0 AND DOC_PURGED=0;";

        /// <summary>
        /// Открывает каталог данных: настройки, БД (таблицы создаются при первом запуске), хранилище, журнал
        /// </summary>
        public static CourierEngine start(string dataDir)
        {
            Directory.CreateDirectory(dataDir);
            Directory.CreateDirectory(Path.Combine(CourierEngine.ProgramDir, "tmp"));
            CourierEngine engine = new CourierEngine();
            engine.DataDir = dataDir;
            engine.SettingsFile = Path.Combine(dataDir, "settings.xml");
            RennefenLogger.LogFile = Path.Combine(dataDir, "courier.log");
            engine.connection = new SqliteConnection("Data Source=" + Path.Combine(dataDir, "courier.db") + ";Version=3");
            engine.connection.Open();
            Instance = engine;
            foreach (string sql in SCHEMA.Split(';').Where(s => s.Trim() != ""))
                DBHelper.executeNonQuery(sql);
            engine.Filestore = new CourierFilestore(Path.Combine(dataDir, "filestore"));
            engine.PluginsManager = new CourierPluginsManager();
            return engine;
        }

        public IDbConnection getDBConnection()
        {
            return connection;
        }

        public ICourierFilestore getFileStore()
        {
            return Filestore;
        }

        /// <summary>
        /// Местная организация - абонент из настройки Main/LocalOrganization
        /// </summary>
        public CourierAbonent LocalOrganization
        {
            get
            {
                int id;
                return int.TryParse(getSetting("Main", "LocalOrganization"), out id) ? AGenericDBRecord.get<CourierAbonent>("ABN_ID=@param1", id) : null;
            }
        }

        public CourierUser User
        {
            get { return new CourierUser { name = getSetting("User", "Name"), phone = getSetting("User", "Phone") }; }
        }

        /// <summary>
        /// Проверка срока действия сертификата; просроченный - с вопросом пользователю, если askUser
        /// </summary>
        public bool checkCertificate(X509Certificate2 cert, bool askUser)
        {
            return checkValidity(cert.Subject, cert.NotBefore, cert.NotAfter, askUser);
        }

        public bool checkCertificate(CourierCert cert, bool askUser)
        {
            return checkValidity(cert.OwnerFIO, cert.NotBefore, cert.NotAfter, askUser);
        }

        private bool checkValidity(string owner, DateTime from, DateTime to, bool askUser)
        {
            if (from <= DateTime.Now && DateTime.Now <= to) return true;
            string msg = "Сертификат " + owner + " недействителен (срок действия " + from.ToString("dd.MM.yyyy") + " - " + to.ToString("dd.MM.yyyy") + ")";
            if (askUser) GUI.CourierGUI.Instance.showWarningMessage(msg);
            else RennefenLogger.warn(msg);
            return false;
        }
    }
}
