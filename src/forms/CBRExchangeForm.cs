/*
 * Runs an exchange with the abonent of type "ПБР" through a chosen root folder. Outgoing files in
 * /Out are signed into /Out/Signed, files in /Out/ToSend are wrapped in an XML envelope into
 * /Out/Enveloped, and incoming files in /In are checked against the abonent's certificates into
 * /In/Processed. StartBtn_Click does all checks first, then runs the three passes in order on the
 * UI thread. The chosen folder is kept in the "PBR"/"ExchangeDir" setting, read on load and
 * written on close.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using RennefenLib.GUI;
using RennefenLib.util;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;
using CourierPluginBank.util;

namespace CourierPluginBank.forms
{
    public partial class CBRExchangeForm : SimpleOKCancelForm
    {
        public CBRExchangeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text box is read-only, so this dialog is the only way to change the folder. It opens
        /// at the current path, and cancelling leaves the text unchanged.
        /// </summary>
        private void ExchangeDirBtn_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog
            {
                Description = "Укажите корневой каталог обмена",
                SelectedPath = ExchangeDirEdit.Text
            })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;

                ExchangeDirEdit.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Any failed check shows a warning and returns before any folder is created or file is
        /// touched. Only after every check passes do the three passes run.
        /// </summary>
        private void StartBtn_Click(object sender, EventArgs e)
        {
            // Провеки корректности
            if (string.IsNullOrWhiteSpace(ExchangeDirEdit.Text) || !System.IO.Directory.Exists(ExchangeDirEdit.Text))
            {
                CourierGUI.Instance.showWarningMessage("Каталог обмена не задан или задан неверно!");
                return;
            }

            // Only the first of the organization's signing certificates is used, and it must also
            // be in the current user's personal store under the same thumbprint.
            List<CourierCert> courierCerts = CourierEngine.Instance.LocalOrganization.getCertificatesForSigning();
            if (courierCerts.Count == 0)
            {
                CourierGUI.Instance.showWarningMessage("Не задан сертификат подписи!");
                return;
            }
            X509Certificate2 cert = CryptUtils.getCertFromStore(courierCerts[0].Thumbprint, StoreName.My, StoreLocation.CurrentUser);
            if (cert == null)
            {
                CourierGUI.Instance.showWarningMessage("Сертификат подписи не обнаружен в хранилище 'Личные'!");
                return;
            }

            // Finds the abonent of type "ПБР" that is neither deleted nor blocked. Its valid
            // signing certificates become the trusted set for checking incoming files.
            CourierAbonent cb = AGenericDBRecord.get<CourierAbonent>("ABN_TYPE=@param1 AND ABN_DELETED=0 AND ABN_BLOCKED=0", new object[] { "ПБР" });
            if (cb == null)
            {
                CourierGUI.Instance.showWarningMessage("Не обнаружен абонент с типом ЦБ в базе!");
                return;
            }
            List<CourierCert> cbCerts = cb.getCertificatesForSigning(DefaultDocumentPlugin.PERMITED_SIGN_FLAG_CLIENT, true);
            if (cbCerts.Count == 0)
            {
                CourierGUI.Instance.showWarningMessage("У абонента (ЦБ) не заданы валидные сертификаты подписи!");
                return;
            }

            // Преобразованы от каталога
            try
            {
                // Disabling UpperBox also serves as the "exchange running" flag that
                // CBRExchangeForm_FormClosing reads. The finally block turns it back on even if a
                // pass throws.
                UpperBox.Enabled = false;
                CancelBtn.Enabled = false;
                OKBtn.Enabled = false;
                string rootDir = ExchangeDirEdit.Text.Trim();
                // CreateDirectory does nothing for folders that already exist. These calls make
                // sure every Processed, Signed, Enveloped and Error target exists before any file
                // is moved into it.
                System.IO.Directory.CreateDirectory(rootDir + "/In/Processed");
                System.IO.Directory.CreateDirectory(rootDir + "/In/Error");
                System.IO.Directory.CreateDirectory(rootDir + "/Out/Signed");
                System.IO.Directory.CreateDirectory(rootDir + "/Out/ToSend");
                System.IO.Directory.CreateDirectory(rootDir + "/Out/ToSend/Error");
                System.IO.Directory.CreateDirectory(rootDir + "/Out/Enveloped");
                System.IO.Directory.CreateDirectory(rootDir + "/Out/Error");

                /* 
                 * Цикл обработки исходящих: каталог /Out
                 */
                signOutcoming(rootDir + "/Out", cert);
                // Only files already in /Out/ToSend are enveloped. The signing pass writes to
                // /Out/Signed, not to ToSend.
                envelop(rootDir + "/Out/ToSend", rootDir + "/Out/Enveloped");

                /* 
                 * Цикл обработки входящих: каталог /In
                 */
                verifyIncoming(rootDir + "/In", PBRCryptUtils.getX509CertsList(cbCerts, false));
            }
            catch (Exception ex)
            {
                // Catches errors thrown outside the per-file handlers, such as directory creation
                // or an error while moving a file to Error.
                CourierGUI.Instance.showErrorMessage("Ошибка обмена", ex);
            }
            finally
            {
                UpperBox.Enabled = true;
                CancelBtn.Enabled = true;
                OKBtn.Enabled = true;
            }
        }

        /*
         * Проставляет конверт у файлов каталога
         * Удаляет исходники в каталоге-источнике, кладет результат в целевом каталоге с тем же именем
         */
        private void envelop(string inDir, string outDir)
        {
            // GetFiles lists only the top level, so the Error subfolder inside ToSend is not
            // processed again.
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(inDir);
            System.IO.FileInfo[] files = dir.GetFiles();
            foreach (System.IO.FileInfo file in files)
            {
                try
                {
                    byte[] fileContent = System.IO.File.ReadAllBytes(file.FullName);
                    byte[] envelopedContent = envelopFile(fileContent);
                    System.IO.File.WriteAllBytes(outDir + "/" + file.Name, envelopedContent);
                    // The source file is deleted only after the enveloped copy has been written,
                    // so a failed write leaves the original in place.
                    System.IO.File.Delete(inDir + "/" + file.Name);
                }
                catch (Exception ex)
                {
                    CourierGUI.Instance.showErrorMessage("Ошибка формирования конверта файла " + file.Name, ex.Message);
                    // On the first failure the file goes to the Error subfolder of the source
                    // folder and the pass stops. Later files stay where they are until the next
                    // run. Move throws if a file with that name is already in Error.
                    System.IO.File.Move(file.FullName, inDir + "/Error/" + file.Name); // перекладываем в Error
                    return;
                }
            }
        }

        /// <summary>
        /// Builds a SigEnvelope whose SigContainer/MACValue and Object elements both hold the
        /// Base64 of the whole input. For example, the bytes "abc" become "YWJj" in each element.
        /// The result is serialized in code page 1251.
        /// </summary>
        private byte[] envelopFile(byte[] docContent)
        {
            System.Xml.XmlDocument x = new System.Xml.XmlDocument();

            System.Xml.XmlElement env = x.CreateElement("sen", "SigEnvelope", "urn:cbr-ru:dsig:env:v1.1");
            x.AppendChild(env);

            System.Xml.XmlElement cont = x.CreateElement("sen", "SigContainer", "urn:cbr-ru:dsig:env:v1.1");
            env.AppendChild(cont);

            System.Xml.XmlElement val = x.CreateElement("dsig", "MACValue", "urn:cbr-ru:dsig:v1.1");
            cont.AppendChild(val);
            val.InnerText = Convert.ToBase64String(docContent);

            System.Xml.XmlElement obj = x.CreateElement("sen", "Object", "urn:cbr-ru:dsig:env:v1.1");
            env.AppendChild(obj);
            obj.InnerText = Convert.ToBase64String(docContent);

            return XmlUtil.getXmlByteArray(x, System.Text.Encoding.GetEncoding(1251), true);
        }

        /*
         * Проверяет ЭП у файлов каталога
         * Удаляет исходники в каталоге-источнике, кладет результат в целевом каталоге с тем же именем
         */
        private void verifyIncoming(string dir, List<X509Certificate2> cbCerts)
        {
            // Works like envelop: a checked file is written to /In/Processed under the same name
            // and then removed, while a failing file is moved to /In/Error and ends the pass.
            System.IO.DirectoryInfo currentDir = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] files = currentDir.GetFiles();
            foreach (System.IO.FileInfo file in files)
            {
                try
                {
                    byte[] fileContent = System.IO.File.ReadAllBytes(file.FullName);
                    // The bytes returned by the check are written out, not the original file.
                    byte[] decoded = PBRCryptUtils.verifySignedXml(fileContent, cbCerts);
                    System.IO.File.WriteAllBytes(dir + "/Processed/" + file.Name, decoded);
                    System.IO.File.Delete(dir + "/" + file.Name);
                }
                catch (Exception ex)
                {
                    CourierGUI.Instance.showErrorMessage("Ошибка проверки подписи файла " + file.Name, ex.Message);
                    System.IO.File.Move(file.FullName, dir + "/Error/" + file.Name); // перекладываем в Error
                    return;
                }
            }
        }

        /*
         * Проставляет подпись у файлов каталога
         * Удаляет исходники в каталоге-источнике, кладет результат в целевом каталоге с тем же именем
         */
        private void signOutcoming(string dir, X509Certificate2 cert)
        {
            // Signs the top-level files of /Out only. The Signed, ToSend, Enveloped and Error
            // subfolders are skipped because GetFiles does not recurse.
            System.IO.DirectoryInfo currentDir = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] files = currentDir.GetFiles();
            foreach (System.IO.FileInfo file in files)
            {
                try
                {
                    byte[] fileContent = System.IO.File.ReadAllBytes(file.FullName);
                    // Signs with the certificate found in the personal store in StartBtn_Click.
                    byte[] signed = PBRCryptUtils.signXml(fileContent, cert);
                    System.IO.File.WriteAllBytes(dir + "/Signed/" + file.Name, signed);
                    System.IO.File.Delete(dir + "/" + file.Name);
                }
                catch (Exception ex)
                {
                    CourierGUI.Instance.showErrorMessage("Ошибка подписи файла " + file.Name, ex.Message);
                    System.IO.File.Move(file.FullName, dir + "/Error/" + file.Name); // перекладываем в Error
                    return;
                }
            }
        }

        private void CBRExchangeForm_Load(object sender, EventArgs e)
        {
            // Fills the folder from the saved setting, and the same setting is written back on
            // close.
            ExchangeDirEdit.Text = CourierEngine.Instance.getSetting("PBR", "ExchangeDir");
        }

        private void CBRExchangeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CourierEngine.Instance.setSetting("PBR", "ExchangeDir", ExchangeDirEdit.Text);
            // The setting is saved even when closing is refused. Closing is blocked while UpperBox
            // is disabled, which means a pass is still running.
            if (!UpperBox.Enabled)
                e.Cancel = true;
        }
    }
}
