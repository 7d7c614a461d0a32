// Часть заглушки хоста Courier.NET (stand-in): базовые плагины документов (документ, создание, редактирование, проверка, подпись, обмен).
using System;
using System.Collections.Generic;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using com.rennefen.mns.formatchecker.intf;
using Courier.NET.DB;
using Courier.NET.GUI;
using Courier.NET.VisualComponents;
using RennefenLib.util;

namespace Courier.NET.engine
{
    /// <summary>
    /// Плагин документа (регистрируется менеджером плагинов по типу, коду и роли)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CourierDocPluginAttribute : Attribute { }

    /// <summary>
    /// Форма документа (регистрируется по DocType/DocCode)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CourierDocFormAttribute : Attribute { }

    /// <summary>
    /// Действие, вызываемое по имени класса
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute { }

    public interface IActionPluginExt
    {
        bool isAvailableInCurrentMode();

        bool execute(ComitaLib.engine.GenericArmEngine engine, string parameter);
    }

    /// <summary>
    /// Общее у плагинов документов: тип, код, документ и ядро
    /// </summary>
    public abstract class CourierDocPluginBase
    {
        public const int PERMITED_SIGN_FLAG_CLIENT = 1;
        public const int PERMITED_SIGN_FLAG_SERVER = 2;

        public string docType, code;
        public int permittedSignFlags = PERMITED_SIGN_FLAG_CLIENT;
        public bool isFormatCheckApplicable, isEditApplicable;
        public CourierDocument document;
        public CourierEngine engine = CourierEngine.Instance;

        protected virtual void init() { }

        public void initPlugin()
        {
            init();
        }

        public virtual bool isAvailableForAbonent(CourierAbonent abn)
        {
            return true;
        }
    }

    public class DefaultDocumentPlugin : CourierDocPluginBase
    {
        public virtual Encoding getDocumentEncoding()
        {
            return Encoding.UTF8;
        }

        protected virtual bool isAutoCryptSigned()
        {
            return false;
        }

        public virtual string getCheckedDocState()
        {
            return "CHECKED";
        }

        public virtual string getSignedDocState()
        {
            return "SIGNED";
        }

        /// <summary>
        /// Подпись плагином подписи этого документа: подпись сохраняется, документ - в состоянии подписанного
        /// </summary>
        protected virtual bool performSignDoc()
        {
            DefaultSignDocPlugin signer = engine.PluginsManager.getPlugin<DefaultSignDocPlugin>(document);
            if (signer == null || !signer.sign()) return false;
            document.updateDocStateWithDate(getSignedDocState(), "DOC_SIGN_DATE");
            return true;
        }

        public bool signDoc()
        {
            if (!performSignDoc()) return false;
            if (isAutoCryptSigned() && document.state != "CRYPTED") document.updateDocState("CRYPTED");
            return true;
        }
    }

    public abstract class DefaultCheckDocPlugin : CourierDocPluginBase
    {
        public List<IMNSFormatError> errors;

        public abstract bool check();

        public abstract bool check(byte[] content);
    }

    public class DefaultSignDocPlugin : CourierDocPluginBase
    {
        /// <summary>
        /// Подписывает файл документа сертификатом местной организации из хранилища "Личные"
        /// </summary>
        public bool sign()
        {
            List<CourierCert> certs = engine.LocalOrganization.getCertificatesForSigning(permittedSignFlags, true);
            X509Certificate2 cert = certs.Count == 0 ? null : CryptUtils.getCertFromStore(certs[0].Thumbprint, StoreName.My, StoreLocation.CurrentUser);
            if (cert == null)
            {
                CourierGUI.Instance.showWarningMessage("Не задан сертификат подписи или он не обнаружен в хранилище 'Личные'!");
                return false;
            }
            CourierSignature signature = new CourierSignature { DocId = document.Id, Flags = certs[0].SignRights, FIO = certs[0].OwnerFIO, CertThumbprint = cert.Thumbprint };
            try
            {
                signature.File = signFile(document.getDocContent(), cert);
            }
            catch (Exception e)
            {
                CourierGUI.Instance.showErrorMessage("Ошибка подписи документа " + document.filename, e);
                return false;
            }
            signature.insert();
            document.addDocHistoryItem("INFO", "SIGN", "Документ подписан: " + signature.FIO);
            return true;
        }

        protected virtual byte[] signFile(byte[] docContent, X509Certificate2 cert)
        {
            return CryptUtils.signDetached(docContent, cert);
        }

        protected virtual void checkSignature(byte[] docContent, CourierSignature signature)
        {
            SignedCms cms;
            CryptUtils.checkDetachedSignature(docContent, signature.File, out cms);
        }

        public virtual void checkAndShowDocSignatures()
        {
            StringBuilder sb = new StringBuilder("Результаты проверки ЭП:\r\n");
            byte[] docContent = document.getDocContent();
            foreach (CourierSignature signature in document.getSignatures(false, false))
            {
                try
                {
                    checkSignature(docContent, signature);
                    sb.AppendLine("Корректная ЭП " + signature.FIO + " " + signature.CertThumbprint);
                }
                catch (Exception ex)
                {
                    sb.AppendLine("Некорректная ЭП " + signature.FIO + " " + signature.CertThumbprint + ": " + ex.Message);
                }
            }
            CourierGUI.Instance.showMessage(sb.ToString());
        }
    }

    public abstract class DefaultCreateDocPlugin : CourierDocPluginBase
    {
        protected CourierDocumentBaseForm form;
        protected string docDescription;

        public abstract int? createDoc(string doctype, string code, string version, CourierDocument docToClone);

        protected virtual void setExtraParams()
        {
            docDescription = docType + " " + code;
        }

        protected CourierDocumentBaseForm loadDocEditForm(string doctype, string code, string version)
        {
            return engine.PluginsManager.createDocForm(doctype, code);
        }

        protected virtual void beforeDocumentEdit(CourierDocumentBaseForm form) { }

        protected virtual void beforeDocumentInserted(CourierDocumentBaseForm form) { }

        protected virtual void afterDocumentInserted(CourierDocumentBaseForm form) { }

        protected abstract int getRecipientId(CourierDocumentBaseForm form);

        public abstract XmlDocument generateXMLForTransport(CourierDocumentBaseForm form);
    }

    public abstract class DefaultEditDocPlugin : CourierDocPluginBase
    {
        protected string directEditWarningMsg = "";

        public abstract void view();

        public abstract XmlDocument generateXMLForTransport(CourierDocumentBaseForm form);

        protected abstract void afterEdit(CourierDocumentBaseForm form, XmlNode docnode);

        /// <summary>
        /// Редактирование в форме документа: поля из контейнера, после - afterEdit и сохранение
        /// </summary>
        public virtual bool edit()
        {
            XmlDocument xml = document.generateXmlHeaders();
            XmlNode docNode = document.getDocumentXmlNode(xml);
            CourierDocumentBaseForm form = engine.PluginsManager.createDocForm(document.DocType, document.Code);
            form.init(engine);
            form.Document = document;
            if (!form.edit(docNode)) return false;
            afterEdit(form, docNode);
            document.update();
            document.updateDocContentXML(xml);
            document.addDocHistoryItem("INFO", "EDIT", "Документ отредактирован");
            return true;
        }

        /// <summary>
        /// Прямое редактирование текста файла документа
        /// </summary>
        protected bool editDocument(Encoding encoding)
        {
            if (!CourierGUI.Instance.showWarningDlg(directEditWarningMsg + "\r\nПродолжить?")) return false;
            string text = CourierGUI.Instance.editText("Файл " + document.filename, encoding.GetString(document.getDocContent()));
            if (text == null) return false;
            engine.Filestore.writeFile(document.Id, document.filename, encoding.GetBytes(text));
            document.addDocHistoryItem("INFO", "EDIT", "Файл документа отредактирован вручную");
            return true;
        }
    }

    public interface IExchangeDocPlugin
    {
        bool prepareToSend(X509Certificate2Collection rcptCerts);

        bool processIncoming(byte[] content);

        string getErrorMessageForIncoming();
    }

    public abstract class GenericExchangeDocPlugin : CourierDocPluginBase, IExchangeDocPlugin
    {
        protected string errorMsgForIncoming = "";
        protected bool isHandlingUnknownCertificatesAllowed;
        protected string docExchangeExtraSettingsTag;

        public abstract bool prepareToSend(X509Certificate2Collection rcptCerts);

        /// <summary>
        /// Прием сообщения: содержимое - файл документа
        /// </summary>
        public virtual bool processIncoming(byte[] content)
        {
            engine.Filestore.writeFile(document.Id, document.filename, content);
            document.updateDocState("PROCESSED", "UNREAD");
            return true;
        }

        public string getErrorMessageForIncoming()
        {
            return errorMsgForIncoming;
        }

        /// <summary>
        /// Неизвестный сертификат отправителя: по согласию пользователя регистрируется за абонентом
        /// </summary>
        protected CourierCert handleUnknownCertificate(X509Certificate2 cert, CourierAbonent abn)
        {
            if (!CourierGUI.Instance.showWarningDlgYesNo("Сертификат " + CryptUtils.getCommonName(cert) + " (" + cert.Thumbprint
                + ") не зарегистрирован за абонентом " + abn.Name + ". Зарегистрировать его?"))
                return null;
            return CertificateRegistry.register(abn, cert);
        }
    }

    /// <summary>
    /// Генератор XML формата для передачи
    /// </summary>
    public abstract class BasicFormatXMLGenerator
    {
        public abstract XmlDocument generateXMLForTransport();
    }
}
