/*
 * Backs the editing form for a bank guarantee document. The designer part lays out the controls,
 * and each control's ExternalXMLField and XmlTagName decide where its value goes in the generated
 * XML. Preview, XML preview and the schema check all rebuild the XML through
 * BankGarantXmlGenerator, and the schema check validates it with BankGarantFileParser. The change
 * handlers react to the resident flag, the principal type, the obligation code and the guarantee
 * type: they switch the principal fields, the goods grid, the marks tabs and the signatory group
 * on or off, and set their patterns and whether they are required. The CustomCheck handlers the
 * designer attaches add field rules on top of those patterns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Courier.NET;
using Courier.NET.engine;
using Courier.NET.GUI;
using Courier.NET.VisualComponents;
using RennefenLib.GUI;
using RennefenLib.util;
using CourierPluginBank.uc;
using RennefenLib.engine;
using CourierPluginBank.util;
using CourierPluginBank.plugins;

namespace CourierPluginBank.forms
{
    [CourierDocForm]
    public partial class FTSBGForm : CourierDocumentBaseForm
    {
        /// <summary>
        /// The order matches the items of cbPrincipalType, so getPrinType can map the combo index
        /// to a value by position.
        /// </summary>
        enum PrinType
        {
            rusUL,
            rusIP,
            rusFL,
            inostr
        }
        /// <summary>
        /// The four document identity properties are set before the plugin-loading check. They
        /// therefore exist even when that check returns early and the controls are never built.
        /// </summary>
        public FTSBGForm()
        {
            DocType = "ФТСБГ";
            DocCode = "Гарантия";
            DocVersion = "";
            Description = "Банковская гарантия";

            // момент вызова этого метода можно определить 
            // как момент начала загрузки формы
            if (GenericPluginsManager.pluginsLoadingInProgress)
                return;

            InitializeComponent();
            setFormsStateDir();

            if (!DesignMode)
            {
                //делаем кнопку предварительного просмотра видимой
                previewBtn.Visible = true;
            }

            // Разрешаем пользователю сохранятся и при некорректных данных
            // Предупреждений не выдаем, "молча" сохраняемся при любом раскладе
            AllowSavingIncorrectForm = true;

            // The chained assignment makes all three text boxes convert typed letters to upper
            // case.
            NasPunktEdit.textBox.CharacterCasing =
                SerialDocEdit.textBox.CharacterCasing =
                NumDocEdit.textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;


            // Replaces the designer pattern "^.+$" with a pattern that limits each entry to 1 to
            // 150 characters. This matches the 150-character MaxInputLength of the grid's only
            // column.
            TovarGrid.CheckPattern = "^.{1,150}$";
        }

        #region перегрузка основных кнопок

        /// <summary>
        /// Writes freshly generated XML into the tmp folder under the startup path, using the
        /// document's file name, and opens it with the shell. A file of the same name there is
        /// overwritten.
        /// </summary>
        protected override void showDocPreviewXML()
        {
            byte[] bytes = generateXMLForTransport();
            string fileName = Application.StartupPath + "/tmp/" + Document.filename;
            System.IO.File.WriteAllBytes(fileName, bytes);
            GenericArmEngine.viewInShell(fileName);
        }


        /// <summary>
        /// Builds the XML document from this form and Document, then serialises it to UTF-8 bytes.
        /// Every caller gets a new generation, so the bytes always reflect the current control
        /// values.
        /// </summary>
        byte[] generateXMLForTransport()
        {
            BankGarantXmlGenerator generator = new BankGarantXmlGenerator(this, Document);
            XmlDocument xmldoc = generator.generateXMLForTransport();
            return XmlUtil.getXmlByteArray(xmldoc, System.Text.Encoding.UTF8, false);
        }

        /// <summary>
        /// Hands the generated bytes to the plugin's viewer instead of showing them as raw XML.
        /// </summary>
        protected override void showDocPreview()
        {
            byte[] bytes = generateXMLForTransport();
            EditFTSBGDocPlugin.showBG(Document, bytes);
        }


        /// <summary>
        /// After the template values are loaded, the hidden IdDocumLabel gets a new GUID. Because
        /// that label is written as the ИдДокум attribute, each document started from a template
        /// receives its own id rather than the template's.
        /// </summary>
        protected override void loadFormFromTemplate(string fileName)
        {
            base.loadFormFromTemplate(fileName);
            IdDocumLabel.Text = TextUtils.getGUIDWithDases(Guid.NewGuid().ToString());

        }
        #endregion



        /// <summary>
        /// Writes the whole documentPanel control tree into root. Each control adds itself
        /// according to its ExternalXMLField and attribute settings.
        /// </summary>
        public virtual void generateXMLForTransport(XmlElement root)
        {
            documentPanel.writeToExternalXML(root);
        }

        /// <summary>
        /// Obligation codes for which the goods grid is switched off. The list includes both marks
        /// codes, 080100 and 080200, so turning on the marks tabs always turns off the goods grid.
        /// </summary>
        readonly List<string> OBYAZ_FOR_TOVAR = new List<string>{ "060100", "060200", "060300", "060400", "060500",
            "060600", "060700", "070100", "070200", "070300", "080100", "080200"};


        private void PrinceResidentBox_CheckedChanged(object sender, EventArgs e)
        {
            updatePrincipalAvailability();
        }

        /// <summary>
        /// Index -1 (nothing selected) and index 3 both fall through to inostr.
        /// </summary>
        private PrinType getPrinType()
        {
            int i = cbPrincipalType.SelectedIndex;
            if (i == 0) return PrinType.rusUL;
            if (i == 1) return PrinType.rusIP;
            if (i == 2) return PrinType.rusFL;
            return PrinType.inostr;
        }

        /// <summary>
        /// Recomputes the principal fields from two inputs: the resident checkbox and the principal
        /// type. It runs when either input changes and on every INN edit. Resident + rusUL gives a
        /// required 10-digit INN, an enabled and required KPP, an 8-digit OKPO, a 13-digit OGRN, a
        /// disabled document box and a required 6-digit index. Non-resident + rusIP gives an
        /// optional 12-digit INN, a disabled KPP, an enabled document box, disabled OKPO and OGRN,
        /// and an index of up to 9 characters with no pattern.
        /// </summary>
        private void updatePrincipalAvailability()
        {
            PrinType pt = getPrinType();
            bool isResid = PrinceResidentBox.Checked;
            bool isRUL = pt == PrinType.rusUL;
            // The same group box is written under a different XML element for residents and
            // non-residents, and its caption changes to match.
            PrincSvedBox.ExternalXMLField = (isResid) ? "ПринципалРез" : "ПринципалНерез";
            PrincSvedBox.Text = (isResid) ? "Дополнительные сведения" : "Дополнительные сведения (НЕРЕЗИДЕНТ)";

            // ИНН обязателен для резидента
            PrincipalINNEdit.Required = isResid;
            // Only Russian legal entities get the 10-digit INN pattern; every other type,
            // including foreign principals, gets 12 digits.
            if (isRUL)
            {
                PrincipalINNEdit.CheckPattern = @"^\d{10}$";
            }
            else
                PrincipalINNEdit.CheckPattern = @"^\d{12}$";

            // KPP только для ЮЛ
            PrincipalKPPEdit.Enabled = isRUL;

            // Данные документа либо для ИП либо для ФЛ
            PrincDocBox.Enabled = pt == PrinType.rusIP || pt == PrinType.rusFL;
           

            PrincipalKPPEdit.Enabled = isRUL;
            // Требуется ли заполнять обязательно? Если резидент - то "да"
            // но если еще и юрик - то зарезать
            PrincipalKPPEdit.Required = (!isResid) ? false : isRUL;

            // ОКПО доступен только для резидентов Российских юридических лиц
            // и индивидуальных предпринимателей
            OKPOPrincEdit.Enabled = false;

            // OKPO is first switched off and then switched on only for resident UL or IP. This
            // way, changing to another type or to non-resident always disables it.
            if (isResid)
            {
                if (pt == PrinType.rusUL || pt == PrinType.rusIP)
                {
                    OKPOPrincEdit.Enabled = true;
                }
            }
            // The OKPO pattern is updated only while the field is enabled, so a disabled OKPO
            // keeps whatever pattern it had last.
            if (OKPOPrincEdit.Enabled)
            {
                if (isRUL)                
                    OKPOPrincEdit.CheckPattern = @"^\d{8}$";
                else
                    OKPOPrincEdit.CheckPattern = @"^\d{10}$";
            }

            // ОГРН доступен только для резидентов Российских юридических лиц
            // и индивидуальных предпринимателей
            OGRNPrincEdit.Enabled = isResid && (pt == PrinType.rusUL || pt == PrinType.rusIP);
            // OGRN needs 13 digits for a legal entity and 15 for an individual entrepreneur. While
            // disabled, it keeps its previous pattern.
            if (OGRNPrincEdit.Enabled)
            {
                if (pt == PrinType.rusUL)
                {
                    OGRNPrincEdit.CheckPattern = @"^\d{13}$";
                }
                else if (pt == PrinType.rusIP)
                {
                    OGRNPrincEdit.CheckPattern = @"^\d{15}$";
                }
            }
           
            // A resident index must be exactly 6 digits. A non-resident index is free text up to 9
            // characters.
            PrincIndex.MaxTextLength = (isResid) ? 6 : 9;
            PrincIndex.CheckPattern = (isResid) ? @"^\d{6}$" : @"";
            // The defaults are applied only when the pickers are empty, so a country or language
            // the user already chose is kept.
            if (isResid && PrinceCountryRefPicker.getValue() == "")
                PrinceCountryRefPicker.setValue("643"); //код для resid - Россия
            if (isResid && LangRefPicker.getValue() == "")
                LangRefPicker.setValue("RU"); //код для resid - RU

            PrincIndex.Required = isResid;

        }

        private void PrincipalINNEdit_TextChanged(object sender, EventArgs e)
        {
            updatePrincipalAvailability();
        }


        /// <summary>
        /// Regenerates the XML and passes it to the parser with an empty file name. It joins the
        /// messages one per line and returns an empty string when the parser returns null or an
        /// empty list.
        /// </summary>
        protected String getXsdErrors()
        {
            byte[] bytes = generateXMLForTransport();
            BankGarantFileParser parser = new BankGarantFileParser();
            List<String> l = parser.checkFile("", bytes);
            if (l != null && l.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (String s in l)
                    sb.AppendLine(s);
                return sb.ToString();
            }
            return "";
        }

        /// <summary>
        /// The schema check from the toolbar only reports the result; it never blocks anything.
        /// </summary>
        protected override void checkByXSD()
        {
            String s = getXsdErrors();
            if (!String.IsNullOrEmpty(s))
            {
                CourierGUI.Instance.showWarningMessage("Документ не прошел проверку по схеме:\r\n" + s);
            }
            else
            {
                CourierGUI.Instance.showMessage("Проверка по схеме ошибок не обнаружила!");
            }
        }
        /// <summary>
        /// A schema failure shows a warning and returns false before base.customCheck runs. The
        /// base checks are therefore reached only when the generated XML passes the schema.
        /// </summary>
        protected override bool customCheck()
        {
            String s = getXsdErrors();
            if (!String.IsNullOrEmpty(s))
            {
                CourierGUI.Instance.showWarningMessage("Сгенерированный документ не прошел проверку по схеме:\r\n" + s);
                return false;
            }
            return base.customCheck();
        }

        /// <summary>
        /// Maps each XML attribute name to a column of the selected reference entry. The attributes
        /// are written onto the parent node itself, and that node is returned.
        /// </summary>
        private XmlNode PrincDocRefPicker_GenerateExternalXml(object sender, XmlNode parent)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            attributes.Add("КодДок", "Код документа");
            attributes.Add("НаимДок", "Название");

            PrincDocRefPicker.fillExternalXmlNodeAttributes(parent, attributes);

            return parent;
        }

        /// <summary>
        /// Works like the document picker, and then cuts the country name to its first 40
        /// characters. For example, a 55-character name keeps characters 1 to 40.
        /// </summary>
        private XmlNode PrinceCountryRefPicker_GenerateExternalXml(object sender, XmlNode parent)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            attributes.Add("КодСтраны", "Буквенный код альфа-2");
            attributes.Add("НаимСтраны", "Наименование");

            PrinceCountryRefPicker.fillExternalXmlNodeAttributes(parent, attributes);
            XmlAttribute at = parent.Attributes["НаимСтраны"];
            if (at != null && at.Value.Length > 40)
                at.Value = at.Value.Substring(0, 40);
            return parent;
        }

        /// <summary>
        /// The grid writes its rows itself through writeToExternalXML1 into the given node.
        /// </summary>
        private XmlNode TovarGrid_GenerateExternalXml(object sender, XmlNode parent)
        {
            return TovarGrid.writeToExternalXML1(parent);
        }

        /// <summary>
        /// The marks tabs and their controls are enabled only for codes 080100 and 080200. The
        /// obligation names in the tabs are then refreshed, and the goods grid is re-evaluated for
        /// the new code.
        /// </summary>
        private void VidObyazPicker_TextChanged(object sender, EventArgs e)
        {
            string val = VidObyazPicker.getValue();
            bool isMarki = val == "080100" || val == "080200";
            MarkaMultitab.Enabled = isMarki;
            MarkaMultiTabCtrl.Enabled = isMarki;
            updateObyazNameEdits(isMarki);

            updateTovarGridAvailability();
        }

        /// <summary>
        /// Picks the obligation wording for the current marks code and writes it into the marks
        /// control of every tab. When isMarki is false, the text is cleared. From TabAdded, isMarki
        /// is always true, so the text still follows the current code and is empty for any other
        /// code.
        /// </summary>
        private void updateObyazNameEdits(bool isMarki)
        {
            String text = "";
            if (isMarki)
            {
                String code = VidObyazPicker.getValue();
                if (code == "080100")
                    text = "обязательства импортера об использовании приобретенных акцизных марок в соответствии с их назначением";
                else if (code == "080200")
                    text = "обязательства организации об использовании акцизных марок в соответствии с их назначением";
                else text = "";
            }
            // Controls[0] throws on a tab with no controls, such as tabPage5 in the designer. The
            // catch skips such tabs, and the "as" cast skips tabs whose first control is of
            // another type.
            foreach (TabPage tp in MarkaMultitab.TabPages)
            {
                try
                {
                    ucBankGarantMarka uc = tp.Controls[0] as ucBankGarantMarka;
                    if (uc != null) uc.ObyazNameEdit.Text = text;
                }
                catch
                {
                    // не нужно обрабатывать, тупо не тот контрол 
                    // если вдруг отдельная вкладка имеет другое содержимое 
                }
            }
        }

        /// <summary>
        /// Shared by the five consent and flag checkboxes on the main tab. Each must stay checked.
        /// A sender that is not a CheckBox passes.
        /// </summary>
        private bool SoglTipCheck_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            CheckBox chk = sender as CheckBox;
            if (chk == null) return true; // защита от дурака - не сделает ничего плохого 
            if (!chk.Checked)
            {
                errorMessage = "Данный флажок должен быть установлен ВСЕГДА.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The previous guarantee number can be entered only while the reissue flag is checked. The
        /// designer starts that field disabled.
        /// </summary>
        private void PereoformCheck_CheckedChanged(object sender, EventArgs e)
        {
            PrevGarantNumEdit.Enabled = PereoformCheck.Checked;
        }

        private void MarkaMultiTabCtrl_TabAdded(object sender, EventArgs e)
        {           
            updateObyazNameEdits(true);
        }

        /// <summary>
        /// The INN checksum is checked only for residents with a non-empty INN. Whether the field
        /// may be empty is left to the Required flag.
        /// </summary>
        private bool PrincipalINNEdit_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            if (PrinceResidentBox.Checked && ! string.IsNullOrEmpty(PrincipalINNEdit.Text))
            {
                errorMessage = TaxHelper.checkINN(PrincipalINNEdit.Text);
            }
            return string.IsNullOrEmpty(errorMessage);
        }

        private bool PrincipalKPPEdit_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = TaxHelper.checkKPP(PrincipalKPPEdit.Text, true);
            return String.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// An empty OKPO passes here; the Required flag and the pattern cover the other cases.
        /// </summary>
        private bool OKPOPrincEdit_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            string val = OKPOPrincEdit.getValue();
            if (string.IsNullOrEmpty(val)) return true;
            errorMessage = TaxHelper.checkOKPO(val);
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// An empty OGRN passes. Otherwise TaxHelper's message decides, and an empty message means
        /// the value is valid.
        /// </summary>
        private bool OGRNPrincEdit_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            string val = OGRNPrincEdit.getValue();
            if (string.IsNullOrEmpty(val)) return true;
            errorMessage = TaxHelper.checkOGRN(val);
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// One TextChanged handler is shared by the BIK, correspondent account and current account
        /// fields. With a non-empty BIK, it colours each account red or black depending on its
        /// check against the BIK. With an empty BIK, the colours stay as they were.
        /// </summary>
        private void PrincipalBIKEdit_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(PrincipalBIKEdit.getValue()))
            {
                string errmes = BankHelper.checkBankCorrAccountNum(CorrSchetNumEdit.getValue(), PrincipalBIKEdit.getValue());
                CorrSchetNumEdit.ForeColor = string.IsNullOrEmpty(errmes) ? Color.Black : Color.Red;

                errmes = BankHelper.checkBankAccountNum(RaschSchetEdit.getValue(), PrincipalBIKEdit.getValue());
                RaschSchetEdit.ForeColor = string.IsNullOrEmpty(errmes) ? Color.Black : Color.Red;
            }
        }

        /// <summary>
        /// Passes on an empty account and on a BIK that is not 9 characters long. Only a full BIK
        /// together with a filled account goes through the bank check.
        /// </summary>
        private bool CorrSchetNumEdit_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            string bik = PrincipalBIKEdit.getValue();
            string corsh = CorrSchetNumEdit.getValue();
            if (string.IsNullOrEmpty(corsh))
                return true;// не должно быть, в принципе ловится листнером
            if (bik.Length != 9 || corsh == "")
                return true;// не та длина, делаем вид, что все ОК
            errorMessage = BankHelper.checkBankCorrAccountNum(corsh, bik);
            return string.IsNullOrEmpty(errorMessage);
        }

        private void GaranttypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateTovarGridAvailability();
        }

        /// <summary>
        /// When focus leaves the sum, commas become dots and a whole number gets ".00" appended.
        /// For example, "1500" becomes "1500.00" and "1500,50" becomes "1500.50". A number too
        /// large for long gets no suffix. The value is written back only when it changed.
        /// </summary>
        private void GarantSumEdit_Leave(object sender, EventArgs e)
        {
            string val = GarantSumEdit.getValue();
            string val1 = val.Replace(',', '.');
            long tmp;
            if (val1.IndexOf('.') < 0 && long.TryParse(val1, out tmp))
            {
                val1 += ".00";
            }
            if (val != val1)
                GarantSumEdit.setValue(val1);
        }

        /// <summary>
        /// Value "1" of the guarantee kind disables the signatory group; any other value enables
        /// it.
        /// </summary>
        private void VidGarantBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (VidGarantBox.SelectedItem == null) return;
            TextAndValueItem li = VidGarantBox.SelectedItem as TextAndValueItem;
            courierGroupBox3.Enabled = li.value != "1"; // 1 = электронный вид 
        }

        /// <summary>
        /// Same rule as the correspondent account check, but for the current account: an empty
        /// account or a BIK shorter or longer than 9 characters passes.
        /// </summary>
        private bool RaschSchetEdit_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            string bik = PrincipalBIKEdit.getValue();
            string rsh = RaschSchetEdit.getValue();
            if (string.IsNullOrEmpty(rsh))
                return true;
            if (bik.Length != 9 || rsh == "")
                return true;
            errorMessage = BankHelper.checkBankAccountNum(RaschSchetEdit.getValue(), bik);
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// Accepts an integer of at most 10 without a leading zero. For example, "7" passes, "05"
        /// fails as a leading zero, "11" fails as over 10, and non-numeric text fails with an empty
        /// message.
        /// </summary>
        private bool tbSrokOplaty_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            string val = tbSrokOplaty.Text;
            int d;
            if (Int32.TryParse(val, out d))
            {
                if (val.Length > 1 && val.StartsWith("0"))
                {
                    errorMessage = "Число должно быть от 0 до 10";
                    return false;
                }
                if (d > 10)
                {
                    errorMessage = "Срок оплаты не может превышать 10 дней";
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// When the guarantee type value is "1", the obligation code must be 200000. With no type
        /// selected, the check passes.
        /// </summary>
        private bool VidObyazPicker_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            TextAndValueItem garbox = GaranttypeBox.SelectedItem as TextAndValueItem;

            String bval = VidObyazPicker.getValue();
            String codeGen = "200000";
            // При генеральном обеспечении код вида обязательства должен быть codeGen
            if (garbox != null && garbox.value == "1" && bval!=codeGen)
            {
                errorMessage = "При типе банковской гарантии 'Генеральное обеспечение'" + 
                    " код вида обязательства принимает значение <" + codeGen + ">.";
                return false;
            }
         
            return true;
        }


        /// <summary>
        /// Unlike the other pickers, this one creates its own child element under parent and fills
        /// the customs office code and name on it. The name is cut to 50 characters, and the new
        /// element is returned.
        /// </summary>
        private XmlNode Benefiziar_GenerateExternalXml(object sender, XmlNode parent)
        {
            XmlElement elem = XmlUtil.AppendNode(parent, "СведенияБенефициар", null);

            Dictionary<string, string> attributes = new Dictionary<string, string>();
            attributes.Add("КодТО", "Код");
            attributes.Add("НаимТО", "Наименование");

            Benefiziar.fillExternalXmlNodeAttributes(elem, attributes);
            XmlAttribute at = elem.Attributes["НаимТО"];
            if (at != null && at.Value.Length > 50)
                at.Value = at.Value.Substring(0, 50);

            return elem;
        }



        /// <summary>
        /// Returns an empty string when nothing is selected, so callers can compare the result with
        /// string literals without a null check.
        /// </summary>
        private string getValOfCombo(CourierComboBox c)
        {
            if (c.SelectedItem == null) return "";
            TextAndValueItem li = c.SelectedItem as TextAndValueItem;
            return li.value;
        }

        /// <summary>
        /// Only the combination of type "1" and kind "1" forces the customs office key to be
        /// 10000000. Any other combination passes.
        /// </summary>
        private bool Benefiziar_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            string valGarant = getValOfCombo(GaranttypeBox);
            string valVidGarant = getValOfCombo(VidGarantBox);
            string valKodTO = Benefiziar.SelectedKey;
            if (valGarant == "1" && valVidGarant == "1" && valKodTO != "10000000")
            {
                errorMessage = "При оформлении банковской гарантии " +
                    "в электронном виде в качестве генерального обеспечения код таможенного органа" +
                    " принимает значение «10000000»";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The goods grid is editable only when the first guarantee type is selected and the code
        /// is not in OBYAZ_FOR_TOVAR. For example, index 0 with code 060100 disables the grid, and
        /// index -1 always disables it.
        /// </summary>
        private void updateTovarGridAvailability()
        {                        
            // Если только простое обеспечение + вид обязательства не из OBYAZ_FOR_TOVAR
            bool isEnabled = GaranttypeBox.SelectedIndex == 0 &&
                !OBYAZ_FOR_TOVAR.Contains(VidObyazPicker.getValue());

            TovarGrid.Enabled = TovarGridCtrl.Enabled = isEnabled;
        }

        private void cbPrincipalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePrincipalAvailability();
        }

        /// <summary>
        /// The error message is built from the word passed in, so the text matches the series
        /// field.
        /// </summary>
        private bool SerialDocEdit_CustomCheck(object sender, out string errorMessage)
        {
            return checkNoSpaces(SerialDocEdit, "серии", out errorMessage);           
        }

        /// <summary>
        /// Blank or whitespace-only text passes. Otherwise any space character fails, because
        /// removing spaces shortens the text; for example, "45 01" fails. Tabs are not looked for.
        /// </summary>
        private bool checkNoSpaces(CourierLabeledEdit edit, string partName, out string errorMessage)
        {
            errorMessage = "";

            if (string.IsNullOrWhiteSpace(edit.Text)) return true;
            string withoutSpaces = edit.Text.Replace(" ", "");
            if (withoutSpaces.Length != edit.Text.Length)
            {
                errorMessage = "В " + partName + " документа не допускаются пробелы";
                return false;
            }
            return true;
        }

        private bool NumDocEdit_CustomCheck(object sender, out string errorMessage)
        {
            return checkNoSpaces(NumDocEdit, "номере", out errorMessage);   
        }

        private void OKPOPrincEdit_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Compares the picked date with the current date and time, so today's date passes and any
        /// later day fails.
        /// </summary>
        private bool DataDocULPicker_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            if (DataDocULPicker.Value.Date > DateTime.Now)
            {
                errorMessage = "Дата выдачи документа не может быть больше текущей даты";
            }
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// Only the date parts are compared, so a start date equal to the issue date passes.
        /// </summary>
        private bool StartDate_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            if (StartDate.Value.Date < IssueDate.Value.Date)
            {
                errorMessage = "Дата начала действия гарантии не может быть меньше даты ее выдачи";
            }
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// Together with the start date check, this enforces issue ≤ start ≤ end.
        /// </summary>
        private bool EndDate_CustomCheck(object sender, out string errorMessage)
        {
            errorMessage = "";
            if (EndDate.Value.Date < StartDate.Value.Date)
            {
                errorMessage = "Дата окончания действия гарантии не может быть меньше даты начала";
            }
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// Fails whenever the text has leading or trailing whitespace, not only when it is all
        /// spaces. The sender is assumed to be a CourierLabeledEdit.
        /// </summary>
        private bool FIORukEdit_CustomCheck(object sender, out string errorMessage)
        {
            CourierLabeledEdit ced = sender as CourierLabeledEdit;
            CourierTextBox tb = ced.textBox;

            errorMessage = "";
            if (tb.Text.Length != tb.Text.Trim().Length)
            {
                errorMessage = "Значение не может состоять из одних пробелов";
            }
            return string.IsNullOrEmpty(errorMessage);
        }
    }
}
