/*
 * Document-creation action that chooses which folder to open after a document is created, based on
 * the document state.
 */
#define DEBUG_Extended
using ComitaLib.util;
using Courier.NET.standard_actions;
using Courier.NET.GUI;
using ComitaLib.engine;
using Courier.NET.DB;
using Courier.NET.engine;

namespace CourierPluginBank.actions
{
    public class BankCreateDocAction : StandardCreateDocAction
    {
        protected override string getDefaultGoToFolder(string state)
        {
            string defFolder = null;

            // SIGNED and CRYPTED map to folders of the same name. Any other state, null included,
            // falls back to DRAFT, so the result is never null.
            if (state == "SIGNED")
            {
                defFolder = "SIGNED";
            }
            else if (state == "CRYPTED")
            {
                defFolder = "CRYPTED";
            }
            else
            {
                defFolder = "DRAFT";
            }
            return defFolder;
        }
    }
}
