/*
 * File-based exchange with the ФТС abonent through the external Arj32 archiver and an exchange
 * folder taken from the local organization's settings. initExchangeEngine must run first: it fills
 * the archiver path and the ФТС abonent, which the receive, error-answer and incoming-document
 * steps rely on. On receive, FTCBG*.arj archives in In are unpacked into In/UnArj. Each unpacked
 * XML, plus any .sign file with the same base name, is then zipped and stored as an incoming
 * document, and the files move to Processed or Error. On send, documents and their signatures are
 * written to a dated working folder under Out, marked SENT with an ArjName header, and packed into
 * an ARHBG_ archive whose counter continues from today's earlier archives.
 */
#define DEBUG_Extended
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Courier.NET.DB;
using Courier.NET.svc;
using ComitaLib.engine;
using ComitaLib.util;
using Courier.NET.GUI;
using System.Diagnostics;
using System.Xml;
using Courier.NET.util;
using Courier.NET.engine;
using Courier.NET.standard_actions;
using CourierPluginBank.util;
using Courier.NET.xmldsig;

namespace CourierPluginBank.actions
{
    public class FTSArjExchangeAction : StandardExchangeAction
    {
        /// <summary>
        /// Upper bound on documents per outgoing archive. transferOutcomingDocuments stops after
        /// this many, and the rest stay unsent.
        /// </summary>
        const int MAX_OUT_NUM = 2000;
        /// <summary>
        /// Set by initExchangeEngine to the first unblocked, undeleted abonent of type ФТС. It is
        /// the sender of every incoming document and the recipient of archive error answers.
        /// </summary>
        private CourierAbonent FTSAbonent;
        /// <summary>
        /// Full path to Arj32.exe from the FTS/ArjExePath setting. It is used both to unpack
        /// incoming archives and to pack the outgoing one.
        /// </summary>
        private string arjExePath;

        protected override bool initExchangeEngine()
        {
            this.ExchangeServerName = "Файловый обмен с ФТС (ЦБ)";
            this.ShowMsgBoxForResult = false;
            this.sendConfirmationsInTheSameSession = false;

            arjExePath = this.engine.getSetting("FTS", "ArjExePath");
            // An empty setting and a path to a missing file both stop the session with a
            // WARN-level exception, not with a false result.
            if (arjExePath == "")
                throw new RegularExceptionWithMessage("Для корректной работы обмена Вы должны добавить настройку <FTS ArjExePath=\"...\"/> с полным путём к архиватору Arj32.exe (стороннее ПО)", "WARN");
            if (!File.Exists(arjExePath))
                throw new RegularExceptionWithMessage("Не обнаружен архиватор Arj32.exe по указанному пути " + arjExePath, "WARN");

            FTSAbonent = CourierAbonent.get<CourierAbonent>("ABN_TYPE='ФТС' AND ABN_BLOCKED=0 and ABN_DELETED=0"); 
            // Without a ФТС abonent nothing can be addressed, so the exchange is refused by
            // returning false after showing the error.
            if (FTSAbonent == null)
            {
                CourierGUI.Instance.showErrorMessage("Не удалось обнаружить абонента-отправителя (ФТС)");
                return false;
            }
            return true;
        }

        protected override bool receiveMail()
        {
            CourierGUI mainWin = CourierGUI.Instance;

            // The exchange root is an extended property of the local organization. If it is null
            // or empty, the session ends before any folder is created.
            string exchangeDir = engine.LocalOrganization.getExtProperty("FTSExchangeDir");

            if (String.IsNullOrEmpty(exchangeDir))
            {
                mainWin.showWarningMessage("Вы не указали в настройках каталог обмена!");
                return false;
            }
            // Layout under the root: In holds downloaded archives, In/UnArj their unpacked files,
            // and In/Processed and In/Error the files after loading. Each folder is created if
            // absent.
            exchangeDir += @"/In";
            if (!Directory.Exists(exchangeDir)) Directory.CreateDirectory(exchangeDir);
            string unArjDir = exchangeDir + @"/UnArj";
            if (!Directory.Exists(unArjDir)) Directory.CreateDirectory(unArjDir);
            string processedDir = exchangeDir + @"/Processed";
            if (!Directory.Exists(processedDir)) Directory.CreateDirectory(processedDir);
            string errorDir = exchangeDir + @"/Error";
            if (!Directory.Exists(errorDir)) Directory.CreateDirectory(errorDir);

            // Files left in UnArj would be loaded in step 2 together with new ones, so the user
            // decides whether to go on or stop with false.
            DirectoryInfo dir = new DirectoryInfo(unArjDir);
            if (dir.GetFiles().Length > 0)
                if (!mainWin.showWarningDlg("Каталог распакованных входящих файлов не пуст. Это может быть, например, следствием аварийно завершенной обработки в прошлый раз.\r\nПродолжить обработку, включая файлы из этого каталога?"))
                    return false;

            // 1. Распакуем успешно загруженные arj-архивы 
            int processed = 0;

            // If the archiver file is gone, unpacking is skipped, but whatever already sits in
            // UnArj is still loaded below.
            if (File.Exists(arjExePath))
            {
                dir = new DirectoryInfo(exchangeDir);
                GenericArmGUI.showProgressForm("Распаковка архивов....", -1);
                FileInfo[] arjs = dir.GetFiles("FTCBG*.arj");
                foreach (FileInfo f in arjs)
                {
                    // The counter drives the progress bar. For example, the 3rd of 4 archives
                    // shows 100*3/4 = 75 percent.
                    processed++;

                    try
                    {
                        mainWin.showMessage("Обнаружен и будет распакован для обработки входящий архив "+f.Name);
                        GenericArmGUI.showProgressForm("Распаковка " + f.Name, 100 * (processed) / arjs.Length);
                        int exitCode = unarj(f.FullName, unArjDir);
                        // Exit code 0 deletes the archive from In. Any other code lets the user
                        // either send an error answer and delete the archive, or keep it in In for
                        // a later attempt.
                        if (exitCode == 0)
                        {
                            File.Delete(f.FullName);
                            ComitaLogger.infoDevMode("Удален файл входящего архива " + f.FullName);
                        }
                        else
                        {
                            if (CourierGUI.Instance.showErrorDlgYesNo("Произошла ошибка при распаковке входящего архива " + f.Name + "\r\nЭто может быть связано как с некорректностью самого архива, так и с другими проблемами. Сформировать сообщение об ошибке в адрес ФТС?\r\nПри положительном ответе, будет сформировано сообщение об ошибке, а некорректный архив удален из входящих. При ответе 'Нет' - архив будет сохранен для повторных попыток обработки"))
                            {
                                createErrorAnswer(f.Name, (int)f.Length, exitCode);
                                File.Delete(f.FullName);
                                ComitaLogger.infoDevMode("Удален файл входящего архива " + f.FullName);
                            }                                
                        }

                    }
                    catch (Exception e)
                    {
                        // какая-то другая ошибка
                        CourierGUI.Instance.showErrorMessage("Ошибка при обработке входящего архива " + f.Name + ".\r\n" + e.Message + "\r\nАрхив будет перенесен в каталог ошибочных для повторной обработки после устранения причин ошибки.");
                        // Any other exception moves the archive to Error, replacing a same-named
                        // file there first, because File.Move fails when the target exists.
                        if (File.Exists(errorDir + @"/" + f.Name)) File.Delete(errorDir + @"/" + f.Name);
                        File.Move(f.FullName, errorDir+@"/"+f.Name);
                    }

                };
            }

            // 2. Загрузка подразобранных файлов. 

            // порядок загрузки любой
            dir = new DirectoryInfo(unArjDir);
            // Only XML files are loaded. A signature travels with the XML of the same base name;
            // for example, a.xml takes a.sign.
            FileInfo[] msgs = dir.GetFiles("*.xml");
            processed = 0;

            foreach (FileInfo f in msgs)
            {
                processed++;
                GenericArmGUI.showProgressForm("Прием файла " + f.Name, 100 * (processed) / msgs.Length);

                string signFile = unArjDir + @"/" + Path.GetFileNameWithoutExtension(f.FullName) + ".sign";

                try
                {
                    // Cancel in the exchange form ends the loop. Files not yet handled stay in
                    // UnArj for the next session, and the method still returns true.
                    if (Courier.NET.MailExchangeForm.isCancelPressed) break;
                    // An empty signFile means the message is stored without a signature, and no
                    // signature file is moved.
                    if (!File.Exists(signFile)) signFile = "";
                    processIncomingFile(f.FullName, signFile);
                    // After loading, the XML and its signature move to Processed, overwriting
                    // same-named files from earlier runs.
                    string newName = processedDir + @"/" + f.Name;
                    if (File.Exists(newName)) File.Delete(newName);
                    File.Move(f.FullName, newName);
                    newName = processedDir + @"/" + Path.GetFileName(signFile);
                    if (File.Exists(newName)) File.Delete(newName);
                    if (!String.IsNullOrEmpty(signFile))
                        File.Move(signFile, newName);
                }
                catch (Exception e)
                {
                    // On failure both files move to Error. A text file named after the XML with
                    // .error appended keeps the exception message; for example, a.xml gets
                    // a.xml.error.
                    CourierGUI.Instance.showErrorMessage("Ошибка при обработке входящего документа " + f.Name + ".\r\nФайл будет перенесен в каталог ошибочных для повторной обработки после устранения причин ошибки.",e);
                    if (File.Exists(errorDir + @"/" + f.Name)) File.Delete(errorDir + @"/" + f.Name);
                    if (File.Exists(f.FullName)) File.Move(f.FullName, errorDir + @"/" + f.Name);
                    if (File.Exists(signFile))
                    {
                        if (File.Exists(errorDir + @"/" + Path.GetFileName(signFile))) File.Delete(errorDir + @"/" + Path.GetFileName(signFile));
                        File.Move(signFile, errorDir + @"/" + Path.GetFileName(signFile));
                    }
                    // информация об ошибки для самоконтроля
                    File.WriteAllText(errorDir + "/" + f.Name + ".error", e.Message);
                }
            }

            GenericArmGUI.hideProgressForm();
            return true;
        }

        #region Далее для Архива и Уведомления от ЦИТТУ
        private void createErrorAnswer(string fname, int size, int exitCode)
        {
            // The receipt XML carries the archive name, its size and the archiver exit code. Its
            // bytes are kept as UTF-8 for the file store below.
            XmlDocument doc = FTSKvitGenerator.generateKvit("ARH", fname, size, "06", "Ошибка распаковки (код выхода: " + exitCode + ")");
            // Сгенерируем контейнер с файлом с ошибкой обработки архива
            byte[] fileBytes = XmlUtil.getXmlByteArray(doc, System.Text.Encoding.UTF8, false);

            CourierDocument document = new CourierDocument(engine.getDBConnection(), engine);
            // The answer goes from the local organization to the ФТС abonent, starts in state
            // CRYPTED and is named ERR plus the archive's base name plus .xml.
            document.init("ФТСБГ", "ОшибкаАрхива", "", "ERR" + Path.GetFileNameWithoutExtension(fname) + ".xml", "Ошибка обработки архива", engine.LocalOrganization.Id,
                          FTSAbonent.Id, "CRYPTED");

            XmlNode headerNode = document.getDocumentXmlNode();

            document.addXmlDocHeader(headerNode, "Результат", "1", true);
            document.addXmlDocHeader(headerNode, "Ошибка", "Ошибка распаковки (код выхода: " + exitCode + ")", false);

            document.isIncoming = false;
            document.isServiceMessage = true;
            document.transferDate = DateTime.Now;
            // insert returns the id under which the file store keeps the receipt bytes. The header
            // XML is saved only after the record exists.
            int id = document.insert();
            
            document.updateDocContentXML(headerNode.OwnerDocument);

            engine.Filestore.writeFile(id, document.filename, fileBytes);
        }

        #endregion

        /// <summary>
        /// Stores one unpacked message as an incoming document. It first checks for an incoming
        /// document with the same file name addressed to the local organization, then zips the XML
        /// and optional signature at level 9.
        /// </summary>
        protected void processIncomingFile(string filename, string signName)
        {
            string shortName = Path.GetFileName(filename);

            string cond = @"DOC_RECIPIENT_ABN_ID=@param1 AND DOC_INCOMING=1 AND DOC_FILENAME=@param2";
            CourierDocument doc = CourierDocument.get<CourierDocument>(cond, engine.LocalOrganization.Id, shortName);
            if (doc != null)
            {
                // Declining returns without an exception, so receiveMail still moves the file to
                // Processed as if it had been loaded.
                if (!CourierGUI.Instance.showWarningDlg("В БД уже имеется входящий файл с именем " + shortName + ".\r\nВы действительно хотите загрузить его повторно (может быть необходимо в крайне редких случаях)?"))
                    return;
            }

            List<MemoryFile> files = new List<MemoryFile>();
            files.Add(new MemoryFile(shortName, File.ReadAllBytes(filename)));
            if (!String.IsNullOrEmpty(signName))
                files.Add(new MemoryFile(Path.GetFileName(signName), File.ReadAllBytes(signName)));

            byte[] containerBytes = ZipUtils.zipToMemory(files, 9);

            // initIncomingDocument throws for an unknown file name prefix. The document is then
            // not inserted, and receiveMail moves the file to Error.
            CourierDocument d = initIncomingDocument(FTSAbonent, shortName);
            d.insert();

            ICourierFilestore store = CourierEngine.Instance.getFileStore();
            // The container is stored under the new document's id as the message file name plus
            // .zip.
            store.writeFile(d.Id, d.filename+".zip", containerBytes);

            writeToLog("Загружено сообщение " + d.filename);
        }

        /// <summary>
        /// Обработка входящих сообщений. 
        /// Если в дальнейшем (с учётом подключения разных плагинов для обработки входящих сообщений) потребуется перегружать метод, можно перенести его в CourierExchangeAction
        /// </summary>
        protected override void processIncomingMessage(CourierDocument doc, byte[] containerBytes)
        {
            // The handling plugin is chosen per document by the plugins manager. A false result
            // only writes the plugin's error text to the log and does not throw.
            IExchangeDocPlugin plug = engine.PluginsManager.getExchangeDocPlugin(doc);
            ComitaLogger.info("Плагин-обработчик: " + plug.GetType().Name);

            bool res = plug.processIncoming(containerBytes);
            if (!res)
            {
                writeToLog("Ошибка обработки сообщения " + doc.filename + ": " + plug.getErrorMessageForIncoming(), "no");
            }
        }

        /// <summary>
        /// Инициализация объекта входящего документа (GenericDBRecord).
        /// Если в дальнейшем (с учётом подключения разных плагинов для обработки входящих сообщений) потребуется перегружать метод, можно перенести его в CourierExchangeAction
        /// </summary>
        /// <param name="sender">абонент-отправитель</param>
        /// <param name="filename">имя входящего файла</param>
        /// <exception cref="Exception">Неизвестный префикс имени входящего файла</exception>
        protected override CourierDocument initIncomingDocument(CourierAbonent sender, string filename)
        {
            // The document type comes from the file name prefix: RR, UV, KV and EDBG each map to a
            // code. For example, KV123.xml becomes КвитБГ, and any other prefix throws.
            CourierDocument doc = new CourierDocument(engine.getDBConnection(), engine);

            string code, strType;
            if (filename.StartsWith("RR")) // квит ЦИТВУ
            {
                code = "КвитАрхивБГ";
                strType = "Квитанция о принятии или непринятии ЦИТТУ ФТС России архивного файла кредитной организации";
            }
            else
        if (filename.StartsWith("UV")) // уведомление от ТУ
            {
                code = "Уведомление";
                strType = "Уведомление о принятии (непринятии) территориальным учреждением Банка России архивного файла кредитной организации";
            }
            else
        if (filename.StartsWith("KV"))
            {
                code = "КвитБГ";
                strType = "Квитанция о принятии (непринятии) ЦИТТУ ФТС России электронного сообщения о выданных банковских гарантиях";
            }
            else
        if (filename.StartsWith("EDBG"))
            {
                code = "Решение";
                strType = "Решение об отказе в принятии/освобождении от обязательств по банковской гарантии";
            }
            else throw new Exception("Неизвестный префикс файла");

            // Incoming documents are recorded from the sender to currentAccount in state RECEIVED.
            doc.init("ФТСБГ", code, "", filename, strType, sender.Id, currentAccount.Id, "RECEIVED");

            doc.isIncoming = true;
            // Only Решение documents are not service messages. The transfer date is copied from
            // createDate.
            doc.isServiceMessage = doc.Code != "Решение";
            doc.transferDate = doc.createDate;

            return doc;
        }

		#region ARJ
        // Выполнить распаковку архива arjname в каталог dir
        private int unarj(string arjname, string dir)
        {
            // The arguments x, then the archive, then the target folder, then *.* extract every
            // file into that folder. Both paths are quoted so that spaces in them survive.
            string pars = "x \"" + arjname + "\" \"" + dir + "\" *.*";
            ProcessStartInfo psi = new ProcessStartInfo(arjExePath, pars);
            ComitaLogger.info(arjExePath + " " + pars);
            Process process = new Process();
            process.StartInfo = psi;
            process.StartInfo.UseShellExecute = true;
            process.Start();
            // The call blocks until Arj32 exits. A nonzero code is shown here and also returned,
            // so receiveMail can offer the error answer.
            process.WaitForExit();
            if (process.ExitCode != 0)
                showErrorMessage("Arj32 отработал с ошибкой (код ошибки " + process.ExitCode + "). Произведите распаковку вручную!");
            return process.ExitCode;
        }

        // найти в БД имя arj-файла последнего архивом, сформированного сегодня (для corrID)
        private string getLastArjName(string arjPrefix)
        {
            // Returns the greatest ArjName header that matches the prefix, among outgoing SENT
            // documents transferred in the last three days. The prefix already holds today's date,
            // so only today's archives match. Zero-padded counters make text order equal numeric
            // order; for example, _010 sorts after _009.
            string q = "SELECT TOP 1 HEADER_VALUE FROM DOC_HEADERS WHERE HEADER_NAME='ArjName' AND HEADER_VALUE LIKE @param1 AND HEADER_DOC_ID IN (SELECT DOC_ID FROM ${V_OUT_DOCS} WHERE DOC_INCOMING=0 AND DOC_STATE='SENT' AND DOC_TRANSFER_DATE>=getDate()-3) ORDER BY HEADER_VALUE DESC";
            q = GenericArmFolders.resolveVariables(q);
            // The caller treats a null or empty result as no earlier archive today and starts the
            // counter at 1.
            return DBHelper.executeScalar<String>(q, arjPrefix+"%");
        }

        // выгрузка исходящих файлов из папки с документами отправителя и формирование arj-архива для отправки в ЦИТТУ ФТС
        protected override bool transferOutcomingDocuments(List<CourierDocument> docsToSend)
        {
            // An empty list counts as success, and no folder or archive is created.
            if (docsToSend.Count == 0) return true;

            CourierGUI mainWin = CourierGUI.Instance;
            ICourierFilestore fileStore = CourierEngine.Instance.getFileStore();

            string exchangeDir = engine.LocalOrganization.getExtProperty("FTSExchangeDir");

            if (String.IsNullOrEmpty(exchangeDir))
            {
                mainWin.showWarningMessage("Вы не указали в настройках каталог обмена!");
                return false;
            }
            exchangeDir += @"/Out";
            if (!Directory.Exists(exchangeDir)) Directory.CreateDirectory(exchangeDir);

            // This yyyyMMdd string appears in the working folder name, the archive name and the
            // search prefix.
            string attachFolderPostfix = DateTime.Now.ToString("yyyyMMdd");

            // анализируем последний сформированный сегодня arj-архив в БД. Необходимо для auto-corrID
            string lastArjName = getLastArjName("ARHBG[_]" + currentAccount.subjectIdentifier + "[_]" + attachFolderPostfix+"[_]");
            // In the LIKE prefix, [_] matches a literal underscore; a bare _ would match any
            // single character.
            ComitaLogger.infoDevMode("Имя последнего созданного за сегодня архива: " + lastArjName);
            int newCounter = 1; // это значение идёт по умолчанию

            if (!String.IsNullOrEmpty(lastArjName))
            {
                try
                {
                    lastArjName = Path.GetFileNameWithoutExtension(lastArjName);
                    // The counter is the last _-separated part. For example,
                    // ARHBG_<id>_<yyyyMMdd>_007 gives 7, so newCounter becomes 8. An unparsable
                    // suffix leaves it at 1.
                    string s = lastArjName.Split('_').Last(); // взяли постфикс = значению счётчика
                    int c;
                    if (Int32.TryParse(s, out c))
                        newCounter += c; // просто так, для самоконтроля будет лучше, что ошибки будут сразу очевидны в папке на диске - если что-то поехало
                }
                catch (Exception e)
                {
                    ComitaLogger.warn("Не удалось определить последнее значение счетчика из результатов запроса к БД: " + e.Message);
                }
            }

            // это рабочий каталог, куда выгружаем файлы
            string tempFolder = exchangeDir + @"/" + attachFolderPostfix + "_" + TextUtils.addLeadingZeros(newCounter, 3);
            // а это - формируемый arj-архив
            string attachName = "ARHBG_" + currentAccount.subjectIdentifier + "_" + attachFolderPostfix + "_" + TextUtils.addLeadingZeros(newCounter, 3) + ".arj";

            // If the folder or archive for this counter already exists on disk, the counter rises
            // until both are free. Past 999 the session fails, since the name keeps three digits.
            while (Directory.Exists(tempFolder) || File.Exists(exchangeDir + @"/" + attachName))
            {
                newCounter++;
                if (newCounter > 999)
                    throw new Exception("Счетчик превысил 999!");

                tempFolder = exchangeDir + @"/" + attachFolderPostfix + "_" + TextUtils.addLeadingZeros(newCounter, 3);
                attachName = "ARHBG_" + currentAccount.subjectIdentifier + "_" + attachFolderPostfix + "_" + TextUtils.addLeadingZeros(newCounter, 3) + ".arj";
            }

            Directory.CreateDirectory(tempFolder);

            int cnt = 0;
            // This is only a warning; the limit itself is enforced by the break in the loop below.
            if (docsToSend.Count > MAX_OUT_NUM)
                CourierGUI.Instance.showWarningMessage("Количество документов для формирования исходящего архива (" + docsToSend.Count+ ") превышает лимит в "+MAX_OUT_NUM+" файлов, установленный Требованиями Формата.\r\nСейчас будет сформирован архив из максимально допустимого числа файлов, остальные будут выгружены в следующих сессиях обмена.\r\nВы можете инициировать следующий сеанс обмена как сразу после завершения этого, так и по достижении достаточного количества новых исходящих документов.");

            foreach (CourierDocument doc in docsToSend)
            {
                cnt++;
                if (cnt > MAX_OUT_NUM) break;
                // Progress is measured against the whole list, so with more than MAX_OUT_NUM
                // documents it stops short of 100. For example, 3000 documents end at
                // 100*2000/3000 = 66 percent.
                GenericArmGUI.showProgressForm("Экспорт файла " + doc.filename, 100 * (cnt) / docsToSend.Count());

                byte[] content = fileStore.readFile(doc.Id, doc.filename, true);
                File.WriteAllBytes(tempFolder + @"/"+doc.filename, content);

                List<CourierSignature> signs = doc.getSignatures(false, false);
                // For Гарантия documents, isSignNeeded may clear the signature list. For any other
                // code, the first signature, if there is one, is always exported.
                if (doc.Code == "Гарантия") // подпись требуется только для гарантий
                {
                    // 13.06.2012. Подпись требуется только для образца, но не для сообщения
					bool signNeeded = isSignNeeded(content);
					if (signNeeded)
					{
						if (signs.Count != 1)
							mainWin.showWarningMessage("Файл " + doc.filename + " имеет неверное число подписей (" + signs.Count + ").\r\nОн будет выгружен, но его корректная обработка приемным комплексом не гарантирована.");
					}
					else 
					{// если подпись не нужна, на всякий случай очистим список.. . 
						signs.Clear();
					}
                }


                // Only the first signature is written, as the document's base name plus .sign,
                // next to the exported file.
                if (signs.Count != 0)
                    File.WriteAllBytes(tempFolder + "/" + Path.GetFileNameWithoutExtension(doc.filename) + ".sign", signs[0].File);

                // State and the ArjName header are written for each document before Arj32 runs.
                // getLastArjName reads this header in later sessions to continue the counter.
                doc.updateDocState("SENT");

                // в состоянии SENT мы фиксируем в заголовках имя ПОСЛЕДНЕГО arj-архива, в котором была заархивирована исходящая гарантия - пригодится позднее
                XmlNode docNode = doc.getDocumentXmlNode();

                doc.addXmlDocHeader(docNode, "ArjName", attachName, true);
                doc.updateDocContentXML(docNode.OwnerDocument);
                doc.transferDate = DateTime.Now;
                doc.update();
                doc.addDocHistoryItem("INFO", "MAIL", "Файл экспортирован для отправки в ФТС");
            }

            GenericArmGUI.showProgressForm("Архивация в файл " + attachName+"...",-1);
            // The archive is created in Out from every file in the working folder, and the working
            // folder stays on disk afterwards.
            string pars = "a -e \"" + exchangeDir + "/" + attachName + "\" \"" + tempFolder + "/*.*\"";
            ProcessStartInfo psi = new ProcessStartInfo(arjExePath, pars);
            ComitaLogger.info(arjExePath + " " + pars);
            Process process = new Process();
            process.StartInfo = psi;
            process.StartInfo.UseShellExecute = true;
            process.Start();
            process.WaitForExit();
            GenericArmGUI.hideProgressForm();
            // A nonzero exit code only shows a message asking for manual archiving under the exact
            // name. The method returns true in both cases.
            if (process.ExitCode == 0)
                mainWin.showMessage("Архив сформирован!");
            else
                showErrorMessage("Архиватор отработал с ошибкой (код ошибки "+process.ExitCode + "). Произведите архивацию вручную, он ОБЯЗАТЕЛЬНО должен иметь наименование "+Path.GetFileName(attachName) +"!");
            return true;
        }

		/// <summary>
        /// Решает по заданной Требованиями Формату логике присутствию подписи в файле.
        /// </summary>
        /// <param name="content">содержимое выгружаемого файла</param>
        /// <returns>true, если файл должен выгружаться с подписью</returns>
        private bool isSignNeeded(byte[] content)
        {
            // Разбираем контейнер по документооборот
            if (!engine.LocalOrganization.isSignCertUsed()) return false;

            // Without a signing certificate in use, no signature is exported and the XML is not
            // parsed. Otherwise a signature is required unless the root element's ВидГарант
            // attribute equals "0".
            XmlDocument xmlContent = new XmlDocument();
            // A null XmlResolver stops the load from fetching any external resources referenced by
            // the file.
            xmlContent.XmlResolver = null;
            xmlContent.Load(new MemoryStream(content));
            return XmlUtil.getAttrValue(xmlContent.DocumentElement, "ВидГарант") != "0";
        }
        #endregion
    }
}
