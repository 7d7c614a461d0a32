/*
 * Action plugin, offered only when the local organization type is "ФТСКлиент", that opens
 * CBRExchangeForm as a modal dialog.
 */
using Courier.NET.DB;
using Courier.NET.engine;
using ComitaLib.engine;
using System.Windows.Forms;
using CourierPluginBank;

namespace CourierPluginBank.actions
{
    [PluginAttribute]
    public class PBRExchangeAction : IActionPluginExt
    {
        public bool isAvailableInCurrentMode()
        {
            return CourierEngine.Instance.LocalOrganization.type == "ФТСКлиент";
        }

        public bool execute(GenericArmEngine engine, string parameter)
        {
            // The using block disposes the form after ShowDialog returns. Success is reported only
            // when the dialog closes with OK.
            using (forms.CBRExchangeForm frm = new forms.CBRExchangeForm())
            {
                DialogResult dlgRes = frm.ShowDialog();

                return (dlgRes == DialogResult.OK);
            }
        }
    }
}
