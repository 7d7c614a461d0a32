// Часть заглушки хоста Courier.NET (stand-in): запуск программы и ее команды (по одной команде за запуск).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;
using Courier.NET.standard_actions;
using RennefenLib.util;

namespace Courier.NET
{
    public static class Program
    {
        const string USAGE = "Команды: setting SECTION NAME [VALUE] | abonent TYPE [ID] | cert ABN_ID FILE [PASSWORD] | docs | doc ID"
            + " | create TYPE CODE | import TYPE CODE [FILE] | edit ID | view ID | check ID | sign ID | signatures ID | exchange | action NAME";

        [STAThread]
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            if (args.Length == 0)
            {
                Console.WriteLine(USAGE);
                return 1;
            }
            string dataDir = Environment.GetEnvironmentVariable("COURIER_DATA") ?? Path.Combine(CourierEngine.ProgramDir, "data");
            CourierEngine engine = CourierEngine.start(dataDir);
            try
            {
                return run(engine, args) ? 0 : 1;
            }
            catch (Exception e)
            {
                RennefenLogger.error("Ошибка выполнения команды " + args[0], e);
                Console.WriteLine("Ошибка: " + e.Message);
                return 2;
            }
        }

        private static CourierDocument doc(string id)
        {
            CourierDocument d = AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", int.Parse(id));
            if (d == null) throw new Exception("Документ " + id + " не найден");
            return d;
        }

        public static bool run(CourierEngine engine, string[] args)
        {
            CourierPluginsManager plugins = engine.PluginsManager;
            string arg1 = args.Length > 1 ? args[1] : null, arg2 = args.Length > 2 ? args[2] : null, arg3 = args.Length > 3 ? args[3] : null;
            switch (args[0])
            {
                case "setting":
                    if (arg3 != null) engine.setSetting(arg1, arg2, arg3);
                    Console.WriteLine(arg1 + "/" + arg2 + " = " + engine.getSetting(arg1, arg2));
                    return true;
                case "abonent":
                    EditAbonentForm form = plugins.createAbonentForm(arg1);
                    if (form == null) throw new Exception("Нет карточки для абонентов типа " + arg1);
                    CourierAbonent abn = arg2 == null ? null : AGenericDBRecord.get<CourierAbonent>("ABN_ID=@param1", int.Parse(arg2));
                    if (!form.edit(abn)) return false;
                    Console.WriteLine("Абонент сохранен: " + form.Abonent.Id + " " + form.Abonent.type + " " + form.Abonent.Name);
                    return true;
                case "cert":
                    X509Certificate2 cert = new X509Certificate2(arg2, arg3 ?? "", X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
                    CourierCert rec = CertificateRegistry.register(AGenericDBRecord.get<CourierAbonent>("ABN_ID=@param1", int.Parse(arg1)), cert);
                    Console.WriteLine("Сертификат зарегистрирован: " + rec.Thumbprint + " " + rec.OwnerFIO + (cert.HasPrivateKey ? " (с ключом)" : ""));
                    return true;
                case "docs":
                    foreach (CourierDocument d in AGenericDBRecord.select<CourierDocument>("DOC_PURGED=0"))
                        Console.WriteLine(String.Join("\t", d.Id, d.DocType, d.Code, d.filename, d.state, d.extState, d.description));
                    return true;
                case "doc":
                    printDoc(doc(arg1));
                    return true;
                case "create":
                    int? created = plugins.createDerived<StandardCreateDocAction>().execute(arg1, arg2);
                    if (created.HasValue) Console.WriteLine("Создан документ " + created);
                    return created.HasValue;
                case "import":
                    int? imported = plugins.createDerived<StandardImportDocAction>().execute(arg1, arg2, arg3);
                    if (imported.HasValue) Console.WriteLine("Импортирован документ " + imported);
                    return imported.HasValue;
                case "edit":
                    return plugins.getPlugin<DefaultEditDocPlugin>(doc(arg1)).edit();
                case "view":
                    plugins.getPlugin<DefaultEditDocPlugin>(doc(arg1)).view();
                    return true;
                case "check":
                    bool valid = plugins.getPlugin<DefaultCheckDocPlugin>(doc(arg1)).check();
                    Console.WriteLine(valid ? "Документ прошел проверку" : "Документ не прошел проверку");
                    return valid;
                case "sign":
                    CourierDocument toSign = doc(arg1);
                    bool signed = plugins.getPlugin<DefaultDocumentPlugin>(toSign).signDoc();
                    Console.WriteLine("Состояние документа: " + doc(arg1).state);
                    return signed;
                case "signatures":
                    plugins.getPlugin<DefaultSignDocPlugin>(doc(arg1)).checkAndShowDocSignatures();
                    return true;
                case "exchange":
                    return plugins.createDerived<StandardExchangeAction>().execute();
                case "action":
                    Type t = plugins.findType(arg1);
                    IActionPluginExt action = t != null && t.IsDefined(typeof(PluginAttribute), false) ? Activator.CreateInstance(t) as IActionPluginExt : null;
                    if (action == null || !action.isAvailableInCurrentMode())
                    {
                        CourierGUI.Instance.showWarningMessage("Действие " + arg1 + " недоступно");
                        return false;
                    }
                    return action.execute(engine, "");
            }
            Console.WriteLine(USAGE);
            return false;
        }

        private static void printDoc(CourierDocument d)
        {
            Console.WriteLine("Документ " + d.Id + ": " + d.DocType + " " + d.Code + " " + d.filename + " GUID=" + d.GUID);
            Console.WriteLine("Состояние: " + d.state + " / " + d.extState + ", папка " + d.folder + ", " + d.description);
            Console.WriteLine("Отправитель: " + d.senderAbnId + ", получатель: " + d.receiverAbnId + ", связан с " + d.relatedDocId);
            using (var cmd = DBHelper.createCommand("SELECT HEADER_NAME, HEADER_VALUE FROM DOC_HEADERS WHERE HEADER_DOC_ID=@param1", d.Id))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) Console.WriteLine("Заголовок " + r.GetString(0) + " = " + r.GetValue(1));
            using (var cmd = DBHelper.createCommand("SELECT HIST_DATE, HIST_LEVEL, HIST_TEXT FROM DOC_HISTORY WHERE HIST_DOC_ID=@param1 ORDER BY HIST_ID", d.Id))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) Console.WriteLine("История " + r.GetValue(0) + " " + r.GetValue(1) + " " + r.GetValue(2));
            foreach (CourierSignature s in d.getSignatures(false, false))
                Console.WriteLine("Подпись " + s.FIO + " " + s.CertThumbprint);
            byte[] file = CourierEngine.Instance.Filestore.readFile(d.Id, d.filename, false);
            Console.WriteLine(file == null ? "(файла нет)" : Encoding.UTF8.GetString(file));
        }
    }
}
