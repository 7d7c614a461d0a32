/*
 * Validates ФТСБГ guarantee documents against their schema through BankGarantFileParser. It checks
 * either the stored content or bytes the caller supplies, and shows every collected error to the
 * user in one warning.
 */
using System.Collections.Generic;
using System.Text;
using Courier.NET.engine;
using Courier.NET.VisualComponents;
using RennefenLib.util;
using RennefenLib;
using Courier.NET.DB;
using System.Windows.Forms;
using Courier.NET.GUI;
using CourierPluginBank.util;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin()]
    public class CheckFTSBGDocPlugin : DefaultCheckDocPlugin
    {
        protected override void init()
        {
            base.init();
            docType = BankGarantDocPlugin.FTSBG_DOC_TYPE;
            code = BankGarantDocPlugin.FTSBG_DOC_CODE;
        }

        public override bool check()
        {
            return checkXsd(document.filename, document.getDocContent());
        }

        public override bool check(byte[] content)
        {
            return checkXsd(document.filename, content);
        }

        protected virtual bool checkXsd(string filename, byte[] content)
        {
            BankGarantFileParser parser = new BankGarantFileParser();
            // The errors are kept in the plugin's field, so callers can read them after check
            // returns.
            errors = parser.checkFileFormat(filename, content);
            // A null error list counts as valid, the same as an empty one.
            bool valid = errors == null || errors.Count == 0;
            List<string> messages = XmlUtil.getErrorsAsStringList(errors);

            if (!valid)
            {
                StringBuilder result = new StringBuilder();
                foreach (string message in messages)
                {
                    result.AppendLine(message);
                }
                CourierGUI.Instance.showWarningMessage("Документ не прошел проверку по схеме:\r\n" + result.ToString());
            }

            return valid;
        }
    }
}
