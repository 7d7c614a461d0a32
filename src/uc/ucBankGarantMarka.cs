/*
 * Code-behind for the guarantee control, adding one validation rule that rejects a customs
 * registration date later than now.
 */
using System;
using System.Windows.Forms;

using Courier.NET.VisualComponents;

using CourierPluginBank.util;


namespace CourierPluginBank.uc
{
  public partial class ucBankGarantMarka : CourierUserControl
  {
    public ucBankGarantMarka()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Valid only while errorMessage stays empty; the comparison uses DateTime.Now including time
    /// of day.
    /// </summary>
    private bool MarkZayavDate_CustomCheck(Object sender, out string errorMessage)
    {
      errorMessage = "";
      if (MarkZayavDate.Value > DateTime.Now)
      {
        errorMessage = "Дата регистрации документа таможенным органом не может быть больше текущей";
      }
      return (String.IsNullOrEmpty(errorMessage));
    }
  }
}
