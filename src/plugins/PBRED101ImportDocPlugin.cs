/*
 * Imports a payment order, or a packet of them, from files matching PacketEPD*.xml through the
 * standard import flow. The type and code come from ExportPBREd101DocPlugin. Import targets are
 * non-deleted, non-blocked abonents of its ABN_TYPE_CLBR type, and the action is offered only to
 * КлиентБР abonents.
 */
using System;
using Courier.NET.engine;
using Courier.NET.DB;
using System.Windows.Forms;
using Courier.NET.VisualComponents;
using RennefenLib.util;
using RennefenLib;
using CourierPluginStandard.standard_plugins;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin()]
    public class PBRED101ImportDocPlugin : StandardImportDocPlugin
    {
        protected override void init()
        {
            docType = ExportPBREd101DocPlugin.DOC_TYPE_PBR;
            code = ExportPBREd101DocPlugin.DOC_CODE_PP;
        }

        public override string getFileDialogFilter()
        {
            return "Платежное поручение (или пакет)|PacketEPD*.xml";
        }

        protected override string getTargetAbonentsQuery()
        {
            // Builds a WHERE fragment that uses the adapter's false literal for the deleted and
            // blocked flags.
            return "ABN_DELETED=" + engine.dbAdapter.SQLFALSE + " AND ABN_BLOCKED=" + engine.dbAdapter.SQLFALSE
                + " AND ABN_TYPE='" + ExportPBREd101DocPlugin.ABN_TYPE_CLBR + "'";
        }

        public override bool isAvailableForAbonent(CourierAbonent abn, out string errorMessage)
        {
            // No error message is ever given, even when the abonent does not qualify.
            errorMessage = "";
            return abn.type.Equals("КлиентБР");
        }

        protected override string getFormTitle()
        {
            return "Импорт платежного поручения или пакета платежных поручений";
        }

        protected override string generateInternalFileName(string filename)
        {
            // The imported file keeps its own name as the internal name.
            return filename;
        }

        protected override string generateDescription()
        {
            return "Платежное поручение";
        }
    }
}
