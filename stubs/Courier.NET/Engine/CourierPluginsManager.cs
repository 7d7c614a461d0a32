// Часть заглушки хоста Courier.NET (stand-in): менеджер плагинов и реестр сертификатов абонентов.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Courier.NET.DB;
using Courier.NET.VisualComponents;
using RennefenLib.util;

namespace Courier.NET.engine
{
    public class CourierPluginsManager : ComitaLib.engine.GenericPluginsManager
    {
        class DocPluginInfo { public Type type; public string docType, code; }

        private readonly List<Type> types = new List<Type>();
        private readonly List<DocPluginInfo> docPlugins = new List<DocPluginInfo>();
        private readonly List<DocPluginInfo> docForms = new List<DocPluginInfo>();
        private readonly Dictionary<string, Type> abonentForms = new Dictionary<string, Type>();
        private bool formsRegistered;

        /// <summary>
        /// Загружает сборки рядом с программой и регистрирует их плагины, формы документов и карточки абонентов
        /// </summary>
        public CourierPluginsManager()
        {
            List<Assembly> assemblies = new List<Assembly> { Assembly.GetExecutingAssembly() };
            foreach (string dll in Directory.GetFiles(CourierEngine.ProgramDir, "*.dll"))
            {
                Assembly a = Assembly.LoadFrom(dll);
                if (a.GetReferencedAssemblies().Any(n => n.Name == "Courier.NET")) assemblies.Add(a);
            }
            pluginsLoadingInProgress = true;
            try
            {
                foreach (Type t in assemblies.SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract && t.IsClass))
                {
                    types.Add(t);
                    if (t.IsDefined(typeof(CourierDocPluginAttribute), false))
                    {
                        CourierDocPluginBase p = (CourierDocPluginBase)Activator.CreateInstance(t);
                        p.initPlugin();
                        docPlugins.Add(new DocPluginInfo { type = t, docType = p.docType, code = p.code ?? "" });
                    }
                }
            }
            finally
            {
                pluginsLoadingInProgress = false;
            }
            RennefenLogger.info("Зарегистрировано плагинов документов: " + docPlugins.Count);
        }

        /// <summary>
        /// Формы документов и карточки абонентов регистрируются при первом обращении (их создание требует окон)
        /// </summary>
        private void registerForms()
        {
            if (formsRegistered) return;
            formsRegistered = pluginsLoadingInProgress = true;
            try
            {
                foreach (Type t in types)
                    if (t.IsDefined(typeof(CourierDocFormAttribute), false))
                    {
                        CourierDocumentBaseForm f = (CourierDocumentBaseForm)Activator.CreateInstance(t);
                        docForms.Add(new DocPluginInfo { type = t, docType = f.DocType, code = f.DocCode ?? "" });
                    }
                    else if (t.IsSubclassOf(typeof(EditAbonentForm)))
                        abonentForms[((EditAbonentForm)Activator.CreateInstance(t)).AbnType] = t;
            }
            finally
            {
                pluginsLoadingInProgress = false;
            }
        }

        private static Type find(List<DocPluginInfo> list, Type role, string docType, string code)
        {
            List<DocPluginInfo> suitable = list.Where(i => role.IsAssignableFrom(i.type) && i.docType == docType).ToList();
            DocPluginInfo info = suitable.FirstOrDefault(i => i.code == (code ?? "")) ?? suitable.FirstOrDefault(i => i.code == "");
            return info == null ? null : info.type;
        }

        /// <summary>
        /// Плагин роли T (документ, создание, редактирование, проверка, подпись, обмен, импорт) для типа и кода документа
        /// </summary>
        public T getPlugin<T>(string docType, string code, CourierDocument document = null) where T : CourierDocPluginBase
        {
            Type t = find(docPlugins, typeof(T), docType, code);
            if (t == null) return null;
            T plugin = (T)Activator.CreateInstance(t);
            plugin.initPlugin();
            plugin.document = document;
            return plugin;
        }

        public T getPlugin<T>(CourierDocument document) where T : CourierDocPluginBase
        {
            return getPlugin<T>(document.DocType, document.Code, document);
        }

        public IExchangeDocPlugin getExchangeDocPlugin(CourierDocument document)
        {
            return getPlugin<GenericExchangeDocPlugin>(document);
        }

        public CourierDocumentBaseForm createDocForm(string docType, string code)
        {
            registerForms();
            Type t = find(docForms, typeof(CourierDocumentBaseForm), docType, code);
            return t == null ? null : (CourierDocumentBaseForm)Activator.CreateInstance(t);
        }

        public EditAbonentForm createAbonentForm(string abnType)
        {
            registerForms();
            return abonentForms.ContainsKey(abnType) ? (EditAbonentForm)Activator.CreateInstance(abonentForms[abnType]) : null;
        }

        /// <summary>
        /// Класс по имени (действие) или наследник стандартного класса из плагинов
        /// </summary>
        public Type findType(string name)
        {
            return types.FirstOrDefault(t => t.Name == name);
        }

        public T createDerived<T>() where T : class
        {
            Type t = types.FirstOrDefault(x => x.IsSubclassOf(typeof(T))) ?? typeof(T);
            return (T)Activator.CreateInstance(t);
        }
    }

    /// <summary>
    /// Регистрация сертификата за абонентом: запись CERTS и хранилище текущего пользователя
    /// </summary>
    public class CertificateRegistry
    {
        public static CourierCert register(CourierAbonent abn, X509Certificate2 cert)
        {
            X509Store store = new X509Store(cert.HasPrivateKey ? StoreName.My : StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            store.Close();
            if (cert.HasPrivateKey)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(CryptUtils.keyFile(cert.Thumbprint)));
                File.WriteAllBytes(CryptUtils.keyFile(cert.Thumbprint), cert.Export(X509ContentType.Pfx, ""));
            }
            CourierCert rec = abn.getCertificateByThumbprint(cert.Thumbprint) ?? new CourierCert { AbnId = abn.Id, Thumbprint = cert.Thumbprint };
            rec.OwnerFIO = CryptUtils.getCommonName(cert);
            rec.SignRights = 1;
            rec.NotBefore = cert.NotBefore;
            rec.NotAfter = cert.NotAfter;
            if (rec.Id == 0) rec.insert(); else rec.update();
            return rec;
        }
    }
}
