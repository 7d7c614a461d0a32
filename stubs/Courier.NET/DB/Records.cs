// Часть заглушки хоста Courier.NET (stand-in): записи БД программы (абоненты, сертификаты, подписи) и файловое хранилище.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Courier.NET.engine;
using RennefenLib.util;

namespace Courier.NET.DB
{
    /// <summary>
    /// Запись таблицы БД: чтение выборкой, вставка и обновление по значениям полей
    /// </summary>
    public abstract class AGenericDBRecord
    {
        public virtual int Id { get; set; }

        protected abstract string TableName { get; }

        protected abstract string IdColumn { get; }

        protected abstract void load(IDataRecord r);

        protected abstract Dictionary<string, object> values();

        protected static string str(IDataRecord r, string column)
        {
            int i = r.GetOrdinal(column);
            return r.IsDBNull(i) ? null : Convert.ToString(r.GetValue(i));
        }

        protected static int? num(IDataRecord r, string column)
        {
            string s = str(r, column);
            return s == null ? (int?)null : int.Parse(s);
        }

        protected static DateTime date(IDataRecord r, string column)
        {
            string s = str(r, column);
            return s == null ? DateTime.MinValue : DateTime.Parse(s);
        }

        public static T get<T>(string where, params object[] args) where T : AGenericDBRecord, new()
        {
            return select<T>(where, args).FirstOrDefault();
        }

        /// <summary>
        /// Выборка записей: полный запрос SELECT или только условие WHERE
        /// </summary>
        public static List<T> select<T>(string sql, params object[] args) where T : AGenericDBRecord, new()
        {
            T sample = new T();
            if (!sql.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                sql = "SELECT * FROM " + sample.TableName + " WHERE " + sql + " ORDER BY " + sample.IdColumn;
            List<T> result = new List<T>();
            using (IDbCommand cmd = DBHelper.createCommand(sql, args))
            using (IDataReader r = cmd.ExecuteReader())
                while (r.Read())
                {
                    T rec = new T();
                    rec.load(r);
                    result.Add(rec);
                }
            return result;
        }

        public virtual int insert()
        {
            Dictionary<string, object> v = values();
            DBHelper.executeNonQuery("INSERT INTO " + TableName + " (" + String.Join(",", v.Keys) + ") VALUES ("
                + String.Join(",", Enumerable.Range(1, v.Count).Select(i => "@param" + i)) + ")", v.Values.ToArray());
            Id = DBHelper.executeScalar<int>("SELECT last_insert_rowid()");
            return Id;
        }

        public virtual void update()
        {
            Dictionary<string, object> v = values();
            DBHelper.executeNonQuery("UPDATE " + TableName + " SET " + String.Join(",", v.Keys.Select((k, i) => k + "=@param" + (i + 1)))
                + " WHERE " + IdColumn + "=" + Id, v.Values.ToArray());
        }
    }

    public class CourierAbonent : AGenericDBRecord
    {
        public string Name = "", type = "", code = "", subjectIdentifier = "", CardId = "", email = "";
        public bool blocked;

        protected override string TableName { get { return "ABONENTS"; } }
        protected override string IdColumn { get { return "ABN_ID"; } }

        protected override void load(IDataRecord r)
        {
            Id = num(r, "ABN_ID").Value;
            Name = str(r, "ABN_NAME") ?? "";
            type = str(r, "ABN_TYPE") ?? "";
            code = str(r, "ABN_CODE") ?? "";
            subjectIdentifier = str(r, "ABN_SUBJ_ID") ?? "";
            CardId = str(r, "ABN_CARD_ID") ?? "";
            email = str(r, "ABN_EMAIL") ?? "";
            blocked = num(r, "ABN_BLOCKED") == 1;
        }

        protected override Dictionary<string, object> values()
        {
            return new Dictionary<string, object> { { "ABN_NAME", Name }, { "ABN_TYPE", type }, { "ABN_CODE", code },
                { "ABN_SUBJ_ID", subjectIdentifier }, { "ABN_CARD_ID", CardId }, { "ABN_EMAIL", email }, { "ABN_BLOCKED", blocked } };
        }

        /// <summary>
        /// Дополнительное свойство абонента (поле его карточки по XmlTagName); пустая строка, если не задано
        /// </summary>
        public string getExtProperty(string name)
        {
            return DBHelper.executeScalar<string>("SELECT PROP_VALUE FROM ABN_PROPS WHERE PROP_ABN_ID=@param1 AND PROP_NAME=@param2", Id, name) ?? "";
        }

        public void setExtProperty(string name, string value)
        {
            DBHelper.executeNonQuery("DELETE FROM ABN_PROPS WHERE PROP_ABN_ID=@param1 AND PROP_NAME=@param2", Id, name);
            DBHelper.executeNonQuery("INSERT INTO ABN_PROPS (PROP_ABN_ID, PROP_NAME, PROP_VALUE) VALUES (@param1,@param2,@param3)", Id, name, value);
        }

        /// <summary>
        /// Используются ли средства криптографии АРМ (нет, если в карточке отмечено NoSignCertFTS)
        /// </summary>
        public bool isSignCertUsed()
        {
            return getExtProperty("NoSignCertFTS") != "1";
        }

        public CourierCert getCertificateByThumbprint(string thumbprint)
        {
            return get<CourierCert>("CERT_ABN_ID=@param1 AND CERT_THUMBPRINT=@param2", Id, thumbprint);
        }

        public List<CourierCert> getCertificatesForSigning(int signFlags = 1, bool onlyValid = false)
        {
            return select<CourierCert>("CERT_ABN_ID=@param1 AND (CERT_SIGN_RIGHTS & @param2)<>0", Id, signFlags)
                .Where(c => !onlyValid || (!c.IsRevoked && c.NotBefore <= DateTime.Now && DateTime.Now <= c.NotAfter)).ToList();
        }
    }

    public class CourierCert : AGenericDBRecord
    {
        public int AbnId, SignRights;
        public string Thumbprint, OwnerFIO;
        public bool IsRevoked;
        public DateTime NotBefore, NotAfter;

        protected override string TableName { get { return "CERTS"; } }
        protected override string IdColumn { get { return "CERT_ID"; } }

        protected override void load(IDataRecord r)
        {
            Id = num(r, "CERT_ID").Value;
            AbnId = num(r, "CERT_ABN_ID").Value;
            Thumbprint = str(r, "CERT_THUMBPRINT");
            OwnerFIO = str(r, "CERT_OWNER_FIO");
            SignRights = num(r, "CERT_SIGN_RIGHTS") ?? 0;
            IsRevoked = num(r, "CERT_REVOKED") == 1;
            NotBefore = date(r, "CERT_NOT_BEFORE");
            NotAfter = date(r, "CERT_NOT_AFTER");
        }

        protected override Dictionary<string, object> values()
        {
            return new Dictionary<string, object> { { "CERT_ABN_ID", AbnId }, { "CERT_THUMBPRINT", Thumbprint }, { "CERT_OWNER_FIO", OwnerFIO },
                { "CERT_SIGN_RIGHTS", SignRights }, { "CERT_REVOKED", IsRevoked }, { "CERT_NOT_BEFORE", NotBefore }, { "CERT_NOT_AFTER", NotAfter } };
        }
    }

    public class CourierSignature : AGenericDBRecord
    {
        public int DocId, Flags;
        public string FIO, CertThumbprint;
        public byte[] File;

        protected override string TableName { get { return "SIGNATURES"; } }
        protected override string IdColumn { get { return "SIGN_ID"; } }

        protected override void load(IDataRecord r)
        {
            Id = num(r, "SIGN_ID").Value;
            DocId = num(r, "SIGN_DOC_ID").Value;
            Flags = num(r, "SIGN_FLAGS") ?? 0;
            FIO = str(r, "SIGN_FIO");
            CertThumbprint = str(r, "SIGN_THUMBPRINT");
            File = Convert.FromBase64String(str(r, "SIGN_FILE") ?? "");
        }

        protected override Dictionary<string, object> values()
        {
            return new Dictionary<string, object> { { "SIGN_DOC_ID", DocId }, { "SIGN_FLAGS", Flags }, { "SIGN_FIO", FIO },
                { "SIGN_THUMBPRINT", CertThumbprint }, { "SIGN_FILE", Convert.ToBase64String(File) }, { "SIGN_DATE", DateTime.Now } };
        }
    }

    /// <summary>
    /// Файловое хранилище документов
    /// </summary>
    public interface ICourierFilestore
    {
        void writeFile(int docId, string filename, byte[] content);

        byte[] readFile(int docId, string filename, bool failIfMissing = true);
    }

    /// <summary>
    /// Хранилище в каталоге: файл документа лежит в подкаталоге с его идентификатором
    /// </summary>
    public class CourierFilestore : ICourierFilestore
    {
        private readonly string root;

        public CourierFilestore(string root)
        {
            this.root = root;
        }

        public void writeFile(int docId, string filename, byte[] content)
        {
            Directory.CreateDirectory(Path.Combine(root, docId.ToString()));
            File.WriteAllBytes(Path.Combine(root, docId.ToString(), filename), content);
        }

        public byte[] readFile(int docId, string filename, bool failIfMissing = true)
        {
            string path = Path.Combine(root, docId.ToString(), filename);
            if (!File.Exists(path) && !failIfMissing) return null;
            return File.ReadAllBytes(path);
        }
    }
}
