/*
 * Tests creating, checking, editing and viewing bank guarantee documents of type ФТСБГ/Гарантия.
 * The create helper runs the standard create action with a dialog handler that fills and accepts
 * the form, then reloads the document by the returned id; the exchange tests reuse create and
 * fillGuarantee. One test drives the form directly to exercise its field rules, and another starts
 * the program as a separate process to render a view page.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.standard_actions;
using Courier.NET.VisualComponents;
using CourierPluginBank.forms;
using CourierPluginBank.util;
using Xunit;
using static CourierPluginBank.Tests.AbonentCardTests;

namespace CourierPluginBank.Tests
{
    public class GuaranteeTests
    {
        /// <summary>
        /// Верно заполненная форма гарантии: российское юридическое лицо, простое обеспечение
        /// </summary>
        public static void fillGuarantee(Form f)
        {
            set(f, "GarantNumEdit", "БГ-2026/001");
            set(f, "IssueDate", "01.12.2026");
            set(f, "StartDate", "01.12.2026");
            set(f, "EndDate", "01.12.2027");
            set(f, "GarantSumEdit", "1500000.00");
            set(f, "tbSrokOplaty", "5");
            set(f, "GaranttypeBox", "0");
            set(f, "VidGarantBox", "0");
            set(f, "VidObyazPicker", "010100");
            set(f, "Benefiziar", "10702000");
            // Checkboxes are switched on with "1" through the same set helper as any other field.
            foreach (string box in new[] { "courierCheckBox1", "SoglTipCheck", "SoglFaktCheck", "SoglSumCheck", "OtzyvCheck", "PrinceResidentBox" })
                set(f, box, "1");
            set(f, "cbPrincipalType", "1");
            set(f, "PrinceNameEdit", "ООО Импорт");
            set(f, "PrincipalINNEdit", "7707083893");
            set(f, "PrincipalKPPEdit", "773601001");
            set(f, "OGRNPrincEdit", "1027700132195");
            set(f, "OKPOPrincEdit", "00032537");
            set(f, "PrincipalBIKEdit", "044525225");
            set(f, "CorrSchetNumEdit", "30101810400000000225");
            set(f, "RaschSchetEdit", "40702810938000000001");
            set(f, "LangRefPicker", "RU");
            set(f, "PrinceCountryRefPicker", "643");
            set(f, "NasPunktEdit", "МОСКВА");
            set(f, "PrincStreetAddrEdit", "ул. Тверская, 1");
            set(f, "PrincIndex", "125009");
            set(f, "FIORukEdit", "Иванов Иван Иванович");
            set(f, "DolzhRukEdit", "Председатель правления");
            set(f, "courierLabeledEdit1", "Устав");
        }

        public static CourierDocument create(TestHost host, Action<Form> fill)
        {
            // The handler answers OK only when acceptForm passes, so a refused form leaves the
            // action without an id and the assert below shows everything the GUI collected.
            host.Gui.OnDialog = f => { fill(f); return ((CourierDocumentBaseForm)f).acceptForm() ? DialogResult.OK : DialogResult.Cancel; };
            int? id = host.Engine.PluginsManager.createDerived<StandardCreateDocAction>().execute("ФТСБГ", "Гарантия");
            Assert.True(id.HasValue, host.Gui.All);
            return AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", id.Value);
        }

        [Fact]
        public void CreatedGuaranteeIsStoredWithValidXml()
        {
            using (TestHost host = new TestHost())
            {
                // Bank extended properties feed the XML: FullName becomes НаимГарант, and the
                // license date typed as day.month.year is written as year-month-day in ДатаЛиц.
                host.Bank.setExtProperty("FullName", "Акционерное общество Банк");
                host.Bank.setExtProperty("LicenseDate", "11.08.2015");
                CourierDocument doc = create(host, fillGuarantee);
                string day = DateTime.Now.ToString("yyyyMMdd");
                // The name carries the bank's 1481 and today's date; the sequence counts within
                // the day, so the next guarantee created below gets 002.
                Assert.Equal("ESBG_1481_" + day + "_001.xml", doc.filename);
                Assert.Equal("Уведомление о выдаче банковской гарантии №БГ-2026/001 от 01.12.2026 на сумму 1500000.00", doc.description);
                // A valid guarantee ends in state CHECKED in the DRAFT folder, and the parser's
                // check finds no errors in its file.
                Assert.Equal("CHECKED", doc.state);
                Assert.Equal("DRAFT", doc.folder);
                byte[] file = doc.getDocContent();
                Assert.Empty(new BankGarantFileParser().checkFile("", file));
                string xml = Encoding.UTF8.GetString(file);
                Assert.Contains("НаимГарант=\"Акционерное общество Банк\"", xml);
                Assert.Contains("ДатаЛиц=\"2015-08-11\"", xml);
                Assert.Contains("ИдДокум=\"" + doc.GUID + "\"", xml);
                Assert.Equal("ESBG_1481_" + day + "_002.xml", create(host, fillGuarantee).filename);
            }
        }
    
        [Fact]
        public void FormRulesRefuseWrongDatesGeneralSecurityAndSwitchPrincipalBlock()
        {
            using (TestHost host = new TestHost())
            {
                // The form is built and given the engine and a document directly, without the
                // dialog handler, so its rules can be checked step by step.
                CourierDocumentBaseForm form = host.Engine.PluginsManager.createDocForm("ФТСБГ", "Гарантия");
                form.init(host.Engine);
                form.Document = new CourierDocument { filename = "ESBG_test.xml" };
                fillGuarantee(form);
                // The goods grid is enabled for obligation code 010100 and disabled once the code
                // becomes 060100.
                Control goods = form.Controls.Find("TovarGrid", true)[0];
                Assert.True(goods.Enabled);
                set(form, "VidObyazPicker", "060100");
                Assert.False(goods.Enabled);
                set(form, "StartDate", "30.11.2026");
                set(form, "GaranttypeBox", "1");
                set(form, "GarantSumEdit", "1500");
                // OnLeave is protected, so it is called by reflection to run the leave handling
                // that formats the sum, 1500 becoming 1500.00.
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form.Controls.Find("GarantSumEdit", true)[0], new object[] { EventArgs.Empty });
                // A start date one day before the issue date, and GaranttypeBox 1 together with
                // code 060100, must both be reported by CourierFields.check.
                string errors = string.Join("\n", CourierFields.check(form));
                Assert.Contains("Дата начала действия гарантии не может быть меньше даты ее выдачи", errors);
                Assert.Contains("код вида обязательства принимает значение <200000>", errors);
                Assert.Equal("1500.00", ((ICourierField)form.Controls.Find("GarantSumEdit", true)[0]).getValue());
                // acceptForm still returns true while HasErrors is set, so the form is accepted
                // with its errors recorded.
                Assert.True(form.acceptForm());
                Assert.True(form.HasErrors);

                set(form, "PrinceResidentBox", "0");
                set(form, "PrincipalINNEdit", "");
                // Once the principal is marked non-resident an empty INN is no longer reported,
                // and writeExternal writes the non-resident principal element instead of the
                // resident one.
                Assert.DoesNotContain("ИНН", string.Join("\n", CourierFields.check(form)));
                var xml = new System.Xml.XmlDocument();
                CourierFields.writeExternal(form, xml.AppendChild(xml.CreateElement("Гарантия")));
                Assert.NotNull(xml.GetElementsByTagName("ПринципалНерез")[0]);
                Assert.Null(xml.GetElementsByTagName("ПринципалРез")[0]);
            }
        }

        [Fact]
        public void CheckPluginPassesValidFileAndRefusesBrokenOne()
        {
            using (TestHost host = new TestHost())
            {
                CourierDocument doc = create(host, fillGuarantee);
                // The default check plugin passes the created file; the broken copy, without the
                // НомерГарант attribute and with an end date in month 13, is written over the
                // stored file and must fail with both attribute names in the messages.
                Assert.True(host.Engine.PluginsManager.getPlugin<DefaultCheckDocPlugin>(doc).check());
                string broken = Encoding.UTF8.GetString(doc.getDocContent()).Replace("НомерГарант=\"БГ-2026/001\"", "").Replace("2027-12-01", "2027-13-01");
                host.Engine.Filestore.writeFile(doc.Id, doc.filename, Encoding.UTF8.GetBytes(broken));
                Assert.False(host.Engine.PluginsManager.getPlugin<DefaultCheckDocPlugin>(doc).check());
                Assert.Contains("Документ не прошел проверку по схеме", host.Gui.All);
                Assert.Contains("НомерГарант", host.Gui.All);
                Assert.Contains("СрокДейст", host.Gui.All);
            }
        }

        [Fact]
        public void ViewStartedFromProgramWritesPageWithNumberAndSum()
        {
            using (TestHost host = new TestHost())
            {
                CourierDocument doc = create(host, fillGuarantee);
                // Starts the program under mono with the view command and the document id;
                // COURIER_DATA points it at this host's data so it can find the document.
                var start = new System.Diagnostics.ProcessStartInfo("mono", "Courier.NET.exe view " + doc.Id)
                    { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                start.EnvironmentVariables["COURIER_DATA"] = host.Dir;
                using (var program = System.Diagnostics.Process.Start(start))
                {
                    // Both streams are read before waiting, and the assert message shows them when
                    // the exit code is not 0.
                    string output = program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd();
                    program.WaitForExit();
                    Assert.True(program.ExitCode == 0, output);
                }
                // The page is written to tmp under the base directory, named after the document
                // file; it is deleted after reading so a later run cannot pass on an old page.
                string page = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmp", Path.GetFileNameWithoutExtension(doc.filename) + ".html");
                string html = File.ReadAllText(page);
                File.Delete(page);
                Assert.Contains("БГ-2026/001", html);
                Assert.Contains("1500000.00", html);
            }
        }

        [Fact]
        public void EditReopensValuesAndRewritesDescriptionAndFile()
        {
            using (TestHost host = new TestHost())
            {
                CourierDocument doc = create(host, fillGuarantee);
                host.Gui.OnDialog = f =>
                {
                    // Reopening the document must show the saved principal name; only the number
                    // is changed, and both the description and the file must then carry the new
                    // number.
                    Assert.Equal("ООО Импорт", ((ICourierField)f.Controls.Find("PrinceNameEdit", true)[0]).getValue());
                    set(f, "GarantNumEdit", "БГ-2026/777");
                    return ((CourierDocumentBaseForm)f).acceptForm() ? DialogResult.OK : DialogResult.Cancel;
                };
                Assert.True(host.Engine.PluginsManager.getPlugin<DefaultEditDocPlugin>(doc).edit());
                doc = AGenericDBRecord.get<CourierDocument>("DOC_ID=@param1", doc.Id);
                Assert.StartsWith("Уведомление о выдаче банковской гарантии №БГ-2026/777 от", doc.description);
                Assert.Contains("НомерГарант=\"БГ-2026/777\"", Encoding.UTF8.GetString(doc.getDocContent()));
            }
        }
    
        [Fact]
        public void ExciseStampTabsAreAddedAndWrittenOneElementEach()
        {
            using (TestHost host = new TestHost())
            {
                CourierDocument doc = create(host, f =>
                {
                    fillGuarantee(f);
                    set(f, "VidObyazPicker", "080100");
                    ((CourierMultitabControls)f.Controls.Find("MarkaMultiTabCtrl", true)[0]).addTab();
                    foreach (Control c in f.Controls.Find("MarkZayavNum", true)) ((ICourierField)c).setValue("З-1");
                    foreach (Control c in f.Controls.Find("courierTextBox1", true)) ((ICourierField)c).setValue("О-1");
                    foreach (Control c in f.Controls.Find("ObyazNameEdit", true))
                        Assert.StartsWith("обязательства импортера", ((ICourierField)c).getValue());
                });
                Assert.Equal("CHECKED", doc.state);
                var xml = new System.Xml.XmlDocument();
                xml.Load(new MemoryStream(doc.getDocContent()));
                // One СведенияМарки element is written per tab, two here, and the file still
                // passes the parser's check.
                Assert.Equal(2, xml.GetElementsByTagName("СведенияМарки").Count);
                Assert.Empty(new BankGarantFileParser().checkFile("", doc.getDocContent()));
            }
        }
    }
}
