/*
 * Describes the ФТСБГ bank guarantee document type: its type and code, which sides may sign, UTF-8
 * encoding, and a priority table for status codes. Signing depends on whether the local
 * organization uses a signing certificate. Without one, the checked and signed states fall back to
 * CRYPTED, and signing only marks the document as signed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Courier.NET.engine;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin()]
    public class BankGarantDocPlugin : DefaultDocumentPlugin
    {
        public const String FTSBG_DOC_TYPE = "ФТСБГ";
        public const String FTSBG_DOC_CODE = "Гарантия";
        public const String FTSBG_ED_CODE = "Решение";
        public const String FTSBG_KED_CODE = "КвитанцияНаРешение";
        public const string FTSBG_RR_CODE = "КвитАрхивБГ";
        public const string FTSBG_KV_CODE = "КвитБГ";
        public const String FTSBG_UV_CODE = "Уведомление";
        public const string FTSBG_ARJ_ERR_CODE = "ОшибкаАрхива";

        protected override void init()
        {
            docType = FTSBG_DOC_TYPE;
            code = FTSBG_DOC_CODE;

            // Both client-side and server-side signing are allowed, since the two flags are
            // combined with a bitwise OR.
            permittedSignFlags = PERMITED_SIGN_FLAG_CLIENT | PERMITED_SIGN_FLAG_SERVER;

            isFormatCheckApplicable = true;
            isEditApplicable = true;
        }

        protected override bool isAutoCryptSigned()
        {
            return true;
        }

        /// <summary>
        /// This table is shared by every instance and stays null until the first getStatePriority
        /// call fills it.
        /// </summary>
        protected static Dictionary<string, int> statePriorities = null;

        /// <summary>
        /// Получает приоритет состояния для документа
        /// </summary>
        /// <param name="state">Код состояния</param>
        /// <returns>Приоритет состояния. 
        /// Если код состояния не распознан, то возвращает -1.</returns>
        public static int getStatePriority(string state)
        {
            // The table is built once, on first use. For example, "ACCEPTED" gives 5, the empty
            // string gives 0, and any code not listed gives -1. A null state throws from
            // ContainsKey instead of returning -1.
            if (statePriorities == null)
            {
                statePriorities = new Dictionary<string, int>();
                statePriorities.Add("", 0);
                statePriorities.Add("ERROR", 1);
                statePriorities.Add("CONFIRMED", 2);
                statePriorities.Add("REJECTED", 3);
                statePriorities.Add("DELIVERED", 4);
                statePriorities.Add("ACCEPTED", 5);
                statePriorities.Add("EOD_ERROR", 6);
                statePriorities.Add("EOD_UU", 7);
                
            }
            if (!statePriorities.ContainsKey(state)) return -1;
            else return statePriorities[state];
        }

        public override Encoding getDocumentEncoding()
        {
            return Encoding.UTF8;
        }

        public bool isSignatureUsed()
        {
            return engine.LocalOrganization.isSignCertUsed();
        }

        public override String getCheckedDocState()
        {
            return isSignatureUsed() ? "CHECKED" : "CRYPTED";
        }

        public override String getSignedDocState()
        {
            return isSignatureUsed() ? "SIGNED" : "CRYPTED";
        }

        protected override bool performSignDoc()
        {
            // With a certificate in use, the base signing runs. Otherwise the document gets the
            // signed state and DOC_SIGN_DATE without being signed, and success is reported so that
            // later steps continue.
            if (isSignatureUsed())
                return base.performSignDoc();
            else
            {
                RennefenLib.util.RennefenLogger.info("Метим как подписанный, в расчете на внешнюю криптографию!");
                document.updateDocStateWithDate(getSignedDocState(), "DOC_SIGN_DATE");
                return true;
            }
        }
    }
}
