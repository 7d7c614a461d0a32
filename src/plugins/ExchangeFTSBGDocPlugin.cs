/*
 * Handles an incoming ФТСБГ message that arrives as a zip container. It extracts the document file
 * and an optional .sign file with the same base name, stores the content in the filestore,
 * refreshes the description and marks the document processed and unread. Any failure sets
 * PROCESSING_ERROR, records the message in the history and appends it to the incoming error text.
 * Sending needs no preparation.
 */
using System;
using System.Collections.Generic;
using Courier.NET.engine;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using Courier.NET.Security;
using Courier.NET.DB;
using RennefenLib.util;
using RennefenLib;
using System.IO;
using Courier.NET.VisualComponents;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin]
    public class ExchangeFTSBGDocPlugin : GenericExchangeDocPlugin
    {
        protected bool isSignatureNeeded = false;
        /// <summary>
        /// Holds the bytes of the .sign file from the last processIncoming call, or null if the
        /// archive had none.
        /// </summary>
        protected byte[] signature = null;

        private ICourierFilestore filestore = null;
        protected bool ok = false;

        protected override void init()
        {
            base.init();
            docType = BankGarantDocPlugin.FTSBG_DOC_TYPE;
            code = BankGarantDocPlugin.FTSBG_DOC_CODE;
        }

        public override bool prepareToSend(System.Security.Cryptography.X509Certificates.X509Certificate2Collection rcptCerts)
        {
            return true;
        }

        public override bool processIncoming(byte[] content)
        {
            try
            {
                RennefenLogger.info("Разбор архива-контейнера в файловом хранилище " + document.filename + ".zip");
                //извлекаем информацию из архива
                List<MemoryFile> files = ZipUtils.unzipToMemory(new MemoryStream(content));
                // The parameter is reused: after the loop it holds only the extracted document
                // file, and null means no matching file was found.
                content = null;
                signature = null;

                foreach (MemoryFile file in files)
                {
                    // Names are matched case-insensitively, and a later matching entry overwrites
                    // an earlier one.
                    if (file.FileName.Equals(document.filename, StringComparison.OrdinalIgnoreCase))
                        content = file.Content;
                    // The signature file name is the document name with its extension replaced, so
                    // "doc.xml" pairs with "doc.sign".
                    if (file.FileName.Equals(Path.GetFileNameWithoutExtension(document.filename) + ".sign", StringComparison.OrdinalIgnoreCase))
                        signature = file.Content;
                }

                if (content == null)
                    throw new Exception("Не обнаружен файл содержимого документа!");

                filestore = CourierEngine.Instance.getFileStore();
                filestore.writeFile(document.Id, document.filename, content);

                // These are hooks for subclasses. By default processExtra does nothing and the
                // description stays unchanged.
                processExtra(content);
                document.description = generateDescriptionForIncoming();
                document.update();

                document.updateDocState("PROCESSED", "UNREAD");
                document.addDocHistoryItem("INFO", "MAIL", "Сообщение принято");

                return true;
            }
            catch (Exception e)
            {
                document.updateDocState("PROCESSING_ERROR");
                document.addDocHistoryItem("ERROR", "MAIL", e.Message);
                errorMsgForIncoming += e.Message + "\r\n";
                RennefenLogger.error("Ошибка обработки сообщения", e);
                return false;
            }
        }

        protected virtual string generateDescriptionForIncoming()
        {
            return document.description;
        }

        protected virtual void processExtra(byte[] content)
        {

        }
    }
}
