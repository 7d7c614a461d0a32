/*
 * Test support classes. TestGUI takes the place of the application GUI: it records every message
 * shown or asked, answers questions from a queue and hands dialogs to a delegate. TestHost starts
 * an engine on a new temporary data catalog, installs its TestGUI as the static
 * CourierGUI.Instance, creates the bank and FTS abonents and makes the bank the local
 * organization. Because that instance is static and shared, the assembly turns off test
 * parallelization. Dispose closes the database and then deletes the catalog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CourierPluginBank.Tests
{
    /// <summary>
    /// GUI теста: сообщения собираются, на вопросы отвечает тест, формы заполняет тест
    /// </summary>
    public class TestGUI : CourierGUI
    {
        public List<string> Messages = new List<string>();
        public Queue<bool> Answers = new Queue<bool>();
        /// <summary>
        /// Must be set before any dialog opens, or showDialog calls a null delegate and throws.
        /// </summary>
        public Func<Form, DialogResult> OnDialog;

        protected override void show(MessageBoxIcon icon, string msg) { Messages.Add(msg); }

        public override bool ask(MessageBoxIcon icon, string msg)
        {
            Messages.Add(msg);
            // An empty queue throws InvalidOperationException, so a question no test expected
            // fails the test.
            return Answers.Dequeue();
        }

        public override DialogResult showDialog(Form form) { return OnDialog(form); }

        /// <summary>
        /// Joins every message, so assertions can find text shown before the last message.
        /// </summary>
        public string All { get { return String.Join("\n", Messages); } }
    }

    /// <summary>
    /// Новый каталог данных, местная организация (банк) и ФТС
    /// </summary>
    public class TestHost : IDisposable
    {
        public CourierEngine Engine;
        public TestGUI Gui = new TestGUI();
        public CourierAbonent Bank, Fts;
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each host gets a separate
        /// directory.
        /// </summary>
        public string Dir = Path.Combine(Path.GetTempPath(), "courier-test-" + Guid.NewGuid().ToString("N"));

        public TestHost()
        {
            Engine = CourierEngine.start(Dir);
            CourierGUI.Instance = Gui;
            Bank = new CourierAbonent { Name = "АО Банк", type = "ФТСКлиент", code = "044525225", subjectIdentifier = "1481", CardId = "7707083893" };
            Bank.insert();
            Fts = new CourierAbonent { Name = "ФТС России", type = "ФТС", code = "10000000" };
            Fts.insert();
            // Bank.Id exists only after insert, so this setting has to come after Bank.insert().
            Engine.setSetting("Main", "LocalOrganization", Bank.Id.ToString());
        }

        public static string TestFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testdata", name);
        }

        public CourierCert RegisterCert(CourierAbonent abn, string file)
        {
            // PersistKeySet and Exportable keep the private key container alive after the
            // certificate object is gone, so later signing can still use the key.
            return CertificateRegistry.register(abn, new System.Security.Cryptography.X509Certificates.X509Certificate2(TestFile(file), "",
                System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable));
        }

        public void Dispose()
        {
            // The connection is closed first so that no open database handle holds files in Dir
            // during the recursive delete.
            Engine.getDBConnection().Close();
            Directory.Delete(Dir, true);
        }
    }
}
