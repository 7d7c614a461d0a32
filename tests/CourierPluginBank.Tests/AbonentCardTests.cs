/*
 * Tests the abonent card forms that the plugins manager creates for bank and customs-related
 * abonent types. The save helper opens a new card through edit with a dialog handler that fills
 * and accepts the form, then reloads the stored abonent, so each assertion checks what was saved.
 * The set and fillBankCard helpers are public and are imported statically by the exchange and
 * guarantee tests, which fill their own forms the same way.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Courier.NET;
using Courier.NET.DB;
using Courier.NET.VisualComponents;
using Xunit;

namespace CourierPluginBank.Tests
{
    public class AbonentCardTests
    {
        /// <summary>
        /// Sets a control found by name at any depth of the form's control tree; the courier field
        /// interface is preferred over Text, so fields with their own value handling receive the
        /// value that way.
        /// </summary>
        public static void set(Control form, string name, string value)
        {
            // First throws when no control has that name, so a renamed field fails the test here
            // instead of silently leaving a value unset.
            Control c = form.Controls.Find(name, true).First();
            if (c is ICourierField) ((ICourierField)c).setValue(value);
            else c.Text = value;
        }

        /// <summary>
        /// Верно заполненная карточка банка для обмена с ФТС
        /// </summary>
        public static void fillBankCard(Form f)
        {
            set(f, "nameTextBox", "АО Тестбанк");
            set(f, "codeTextBox", "044525225");
            set(f, "identifierTextBox", "1481");
            set(f, "AbnCardTextEdit", "7707083893");
            set(f, "FullOrgNameEdit", "Акционерное общество Тестбанк");
            set(f, "OGRNEdit", "1027700132195");
            set(f, "OKPOEdit", "00032537");
            set(f, "CorrSchetEdit", "30101810400000000225");
            set(f, "index", "117997");
            set(f, "okatoBox", "45293");
            set(f, "city2", "МОСКВА");
            set(f, "street", "ул. Вавилова, 19");
            set(f, "LicenseEdit", "1481");
            set(f, "LicenseDateEdit", "11.08.2015");
            set(f, "ExchangeDirEdit", "/tmp/fts");
        }

        private static CourierAbonent save(TestHost host, string type, System.Action<Form> fill)
        {
            EditAbonentForm form = host.Engine.PluginsManager.createAbonentForm(type);
            // The handler fills the form it is given and answers OK only when acceptForm passes,
            // so edit must return true for the card to count as accepted; on failure the assert
            // message shows everything host.Gui collected.
            host.Gui.OnDialog = f => { fill(f); return ((EditAbonentForm)f).acceptForm() ? DialogResult.OK : DialogResult.Cancel; };
            Assert.True(form.edit(null), host.Gui.All);
            // Reloading by the form's abonent id makes the asserts check stored values, extended
            // properties included, rather than the form's in-memory state.
            return AGenericDBRecord.get<CourierAbonent>("ABN_ID=@param1", form.Abonent.Id);
        }

        [Fact]
        public void BankCardForCustomsIsSavedWithExtProperties()
        {
            using (TestHost host = new TestHost())
            {
                // Fields without a column of their own are expected as extended properties, e.g.
                // the correspondent account under CorrSchetNum and the OKATO code under
                // Address/OKATO; with NoUseSignCertBox untouched the card uses a signing
                // certificate.
                CourierAbonent abn = save(host, "ФТСКлиент", fillBankCard);
                Assert.Equal("ФТСКлиент", abn.type);
                Assert.Equal("044525225", abn.code);
                Assert.Equal("1481", abn.subjectIdentifier);
                Assert.Equal("7707083893", abn.CardId);
                Assert.Equal("30101810400000000225", abn.getExtProperty("CorrSchetNum"));
                Assert.Equal("45293", abn.getExtProperty("Address/OKATO"));
                Assert.Equal("11.08.2015", abn.getExtProperty("LicenseDate"));
                Assert.Equal("/tmp/fts", abn.getExtProperty("FTSExchangeDir"));
                Assert.True(abn.isSignCertUsed());
            }
        }

        [Fact]
        public void BankCardForBankOfRussiaTakesIdentifierFromBik()
        {
            using (TestHost host = new TestHost())
            {
                CourierAbonent abn = save(host, "КлиентБР", f =>
                {
                    fillBankCard(f);
                    set(f, "codeTextBox", "");
                    set(f, "codeTextBox", "044525225");
                    // The code is cleared and typed again so its change handling runs on an
                    // already filled form; the identifier field must then be black, unlike the red
                    // shown for a three-digit identifier in the refusal test.
                    Assert.Equal(Color.Black, f.Controls.Find("identifierTextBox", true)[0].ForeColor);
                    set(f, "NoUseSignCertBox", "1");
                });
                // For this type the typed identifier 1481 is not kept: the stored value comes from
                // the code, 044525225 giving 4525225000; setting NoUseSignCertBox to 1 turns
                // certificate use off.
                Assert.Equal("4525225000", abn.subjectIdentifier);
                Assert.Equal("00032537", abn.getExtProperty("OKPO"));
                Assert.False(abn.isSignCertUsed());
            }
        }

        [Fact]
        public void CustomsAndBankOfRussiaCardsAreSavedByType()
        {
            using (TestHost host = new TestHost())
            {
                // These two types are saved with only a name filled in, and each keeps the type it
                // was created with.
                Assert.Equal("ФТС", save(host, "ФТС", f => set(f, "nameTextBox", "ФТС России")).type);
                Assert.Equal("ПБР", save(host, "ПБР", f => set(f, "nameTextBox", "Банк России")).type);
            }
        }

        [Fact]
        public void BankCardRefusesWrongValuesWithTheirMessages()
        {
            using (TestHost host = new TestHost())
            {
                EditAbonentForm form = host.Engine.PluginsManager.createAbonentForm("ФТСКлиент");
                // The first dialog is cancelled, so edit returns false; the same form is then
                // filled and checked directly through acceptForm.
                host.Gui.OnDialog = f => DialogResult.Cancel;
                Assert.False(form.edit(null));
                fillBankCard(form);
                set(form, "identifierTextBox", "148");
                // A three-digit identifier turns the field red as soon as it is set, before any
                // accept.
                Assert.Equal(Color.Red, form.Controls.Find("identifierTextBox", true)[0].ForeColor);
                set(form, "LicenseEdit", "01481");
                set(form, "OGRNEdit", "1027700132196");
                set(form, "OKPOEdit", "00032538");
                set(form, "CorrSchetEdit", "30101810400000000226");
                // OGRN, OKPO and the account each differ from the valid values only in their last
                // digit, and the license gains a leading zero; a single accept must report all
                // four messages together.
                Assert.False(form.acceptForm());
                Assert.Contains("Номер лицензии не должен содержать лидирующие нули", host.Gui.All);
                Assert.Contains("ОГРН кредитной организации: ", host.Gui.All);
                Assert.Contains("ОКПО кредитной организации: ", host.Gui.All);
                Assert.Contains("Номер корреспондентского счета/субсчета гаранта: ", host.Gui.All);
                set(form, "codeTextBox", "04452522");
                Assert.False(form.acceptForm());
                // With an eight-digit code the latest message names the wrong code, and after both
                // refusals the abonent still has Id 0.
                Assert.Contains("Неверный код абонента", host.Gui.Messages.Last());
                Assert.Equal(0, form.Abonent.Id);
            }
        }
    }
}
