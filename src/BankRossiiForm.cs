/*
 * Abonent edit form for the "ПБР" abonent type. The type getter always returns that fixed value,
 * while the setter still passes any assigned value to the base form.
 */
using System.Windows.Forms;
using Courier.NET.DB;
using ComitaLib.GUI;
using Courier.NET.GUI;
using ComitaLib.util;
using ComitaLib.engine;
using Courier.NET.engine;

namespace CourierPluginBank
{
    /// <summary>
    /// ПБР
    /// </summary>
    public partial class BankRossiiForm : Courier.NET.EditAbonentForm
    {
        public BankRossiiForm()
        {
            // While plugins are being loaded, the constructor returns before InitializeComponent,
            // so no designer components are created for that instance.
            if (GenericPluginsManager.pluginsLoadingInProgress) return;
            InitializeComponent();
        }

        public override string AbnType
        {
            get
            {
                return "ПБР";
            }
            set
            {
                base.AbnType = value;
            }
        }

    }
}
