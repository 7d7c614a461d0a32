// Часть заглушки хоста Courier.NET (stand-in): стандартные действия - создание, импорт, сеанс обмена.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using ComitaLib.util;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;
using CourierPluginStandard.standard_plugins;

namespace Courier.NET.standard_actions
{
    public class StandardCreateDocAction
    {
        protected CourierEngine engine = CourierEngine.Instance;

        protected virtual string getDefaultGoToFolder(string state)
        {
            return state;
        }

        /// <summary>
        /// Создание документа плагином создания; документ кладется в папку getDefaultGoToFolder
        /// </summary>
        public int? execute(string docType, string code)
        {
            DefaultCreateDocPlugin plugin = engine.PluginsManager.getPlugin<DefaultCreateDocPlugin>(docType, code);
            if (plugin == null || !plugin.isAvailableForAbonent(engine.LocalOrganization))
            {
                CourierGUI.Instance.showWarningMessage("Создание документа " + docType + " " + code + " недоступно для местной организации");
                return null;
            }
            int? id = plugin.createDoc(docType, code, "", null);
            if (id.HasValue)
            {
                CourierDocument doc = AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", id.Value);
                doc.folder = getDefaultGoToFolder(doc.state);
                doc.update();
                doc.addDocHistoryItem("INFO", "CREATE", "Документ создан");
            }
            return id;
        }
    }

    public class StandardImportDocAction
    {
        protected CourierEngine engine = CourierEngine.Instance;

        /// <summary>
        /// Импорт файла плагином импорта; без имени файла - выбор в окне
        /// </summary>
        public int? execute(string docType, string code, string file)
        {
            StandardImportDocPlugin plugin = engine.PluginsManager.getPlugin<StandardImportDocPlugin>(docType, code);
            string error = "";
            if (plugin == null || !plugin.isAvailableForAbonent(engine.LocalOrganization, out error))
            {
                CourierGUI.Instance.showWarningMessage("Импорт документа " + docType + " " + code + " недоступен для местной организации " + error);
                return null;
            }
            file = file ?? ImportFileDialog.choose(plugin);
            return file == null ? null : plugin.import(file);
        }
    }

    public abstract class StandardExchangeAction
    {
        protected CourierEngine engine = CourierEngine.Instance;
        protected CourierAbonent currentAccount;
        protected string ExchangeServerName;
        protected bool ShowMsgBoxForResult = true, sendConfirmationsInTheSameSession = true;

        protected abstract bool initExchangeEngine();

        protected abstract bool transferOutcomingDocuments(List<CourierDocument> docsToSend);

        protected abstract bool receiveMail();

        protected abstract CourierDocument initIncomingDocument(CourierAbonent sender, string filename);

        protected abstract void processIncomingMessage(CourierDocument doc, byte[] containerBytes);

        /// <summary>
        /// Сеанс обмена: отправка исходящих в состоянии CRYPTED, затем прием и обработка новых входящих
        /// </summary>
        public bool execute()
        {
            currentAccount = engine.LocalOrganization;
            try
            {
                if (!initExchangeEngine()) return false;
            }
            catch (RegularExceptionWithMessage e)
            {
                CourierGUI.Instance.showWarningMessage(e.Message);
                return false;
            }
            writeToLog("Сеанс обмена: " + ExchangeServerName);

            List<CourierDocument> docsToSend = new List<CourierDocument>();
            foreach (CourierDocument doc in AGenericDBRecord.select<CourierDocument>(
                "DOC_SENDER_ABN_ID=@param1 AND DOC_INCOMING=0 AND DOC_STATE='CRYPTED' AND DOC_PURGED=0", currentAccount.Id))
            {
                IExchangeDocPlugin plugin = engine.PluginsManager.getExchangeDocPlugin(doc);
                X509Certificate2Collection rcptCerts = new X509Certificate2Collection(recipientCerts(doc.recipient));
                if (plugin == null || plugin.prepareToSend(rcptCerts)) docsToSend.Add(doc);
            }
            writeToLog("К отправке: " + docsToSend.Count);
            bool sent = transferOutcomingDocuments(docsToSend);

            int lastId = ComitaLib.util.DBHelper.executeScalar<int>("SELECT MAX(DOC_ID) FROM DOCS");
            bool received = receiveMail();
            foreach (CourierDocument doc in AGenericDBRecord.select<CourierDocument>("DOC_ID>@param1 AND DOC_INCOMING=1 AND DOC_STATE='RECEIVED'", lastId))
                processIncomingMessage(doc, engine.Filestore.readFile(doc.Id, doc.filename + ".zip"));
            writeToLog("Сеанс обмена завершен");
            return sent && received;
        }

        private static X509Certificate2[] recipientCerts(CourierAbonent abn)
        {
            return abn == null ? new X509Certificate2[0] : abn.getCertificatesForSigning(1, true)
                .Select(c => CryptUtils.getCertFromStore(c.Thumbprint, StoreName.AddressBook, StoreLocation.CurrentUser)).Where(c => c != null).ToArray();
        }

        protected void writeToLog(string msg, string level = "")
        {
            Console.WriteLine(msg);
            ComitaLogger.info(msg);
        }

        protected void showErrorMessage(string msg)
        {
            CourierGUI.Instance.showErrorMessage(msg);
        }
    }
}
