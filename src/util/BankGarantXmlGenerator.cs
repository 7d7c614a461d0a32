/*
 * Builds the bank guarantee XML for transport. A root element is created in a fixed namespace and
 * given the document id from the form. A guarantor block is filled from the local organization's
 * settings, and then the form appends its own fields. Finally the beneficiary node is moved so it
 * directly follows the principal node.
 */
using System;
using System.Xml;
using System.Xml.Linq;

using CourierPluginBank.forms;

using Courier.NET.DB;
using Courier.NET.engine;

using RennefenLib.util;

namespace CourierPluginBank.util
{
  public class BankGarantXmlGenerator : BasicFormatXMLGenerator
  {
    /// <summary>
    /// The form supplies the document id and writes its own fields into the root during generation.
    /// </summary>
    protected FTSBGForm form;
    protected CourierDocument document;

    protected string idFile;

    public BankGarantXmlGenerator(FTSBGForm form, CourierDocument document)
    {
      this.form = form;
      this.document = document;
    }

    public override XmlDocument generateXMLForTransport()
    {
      return generateGarantXml();
    }

    protected virtual XmlDocument generateGarantXml()
    {
      XNamespace garantNamespace = "urn:cbr-garant:gar3:v0.3..3";
      XmlDocument doc = new XmlDocument();

      XmlElement elm = doc.CreateElement("Гарантия", garantNamespace.NamespaceName);
      doc.AppendChild(elm);

      XmlUtil.setAttrValue(elm, "ИдДокум", form.IdDocumLabel.getValue());

      // Adding bank data before calling the form makes СведенияГарант the first child block of the
      // root.
      addBankInfo(elm);

      form.generateXMLForTransport(elm);
      XmlNode ben = XmlUtil.getFirstSubnodeByTag(elm, "СведенияБенефициар");
      XmlNode prin = XmlUtil.getFirstSubnodeByTag(elm, "СведенияПринципал");
      // InsertAfter on a node already in the tree moves it rather than copying it, so the
      // beneficiary node ends up right after the principal node. If either node is missing, the
      // form's order is kept.
      if (ben != null && prin != null) elm.InsertAfter(ben, prin);
      return doc;
    }

    protected void addBankInfo(XmlElement root)
    {
      // Every guarantor attribute comes from the local organization: name, INN card id and BIK
      // code properties, plus extended settings.
      CourierAbonent ca = CourierEngine.Instance.LocalOrganization;

      XmlElement el = XmlUtil.AppendNode(root, "СведенияГарант");
      XmlUtil.setAttrValueIfNull(el, "НаимГарант", ca.getExtProperty("FullName")); // из настройки
      XmlUtil.setAttrValueIfNull(el, "НаимГарантСокр", ca.Name);
      XmlUtil.setAttrValueIfNull(el, "ОКПОГарант", ca.getExtProperty("OKPO")); // из настройки
      XmlUtil.setAttrValueIfNull(el, "ИННГарант", ca.CardId); // из Настройки (INN)

      XmlUtil.setAttrValueIfNull(el, "ОГРН", ca.getExtProperty("OGRN")); // из настройки
      XmlUtil.setAttrValueIfNull(el, "БИК", ca.code); // из Настройки (BIK)
      XmlUtil.setAttrValueIfNull(el, "НомКорСчет", ca.getExtProperty("CorrSchetNum")); // из настройки

      XmlElement el2 = XmlUtil.AppendNode(el, "АдресГаранта");
      XmlUtil.setAttrValueIfNull(el2, "Индекс", ca.getExtProperty("Address/Index")); // из настройки
      // Country code and name are fixed values, not settings.
      XmlUtil.setAttrValueIfNull(el2, "КодСтраны", "RU");
      XmlUtil.setAttrValueIfNull(el2, "НаимСтраны", "Российская Федерация");
      XmlUtil.setAttrValueIfNull(el2, "КодОКАТО", ca.getExtProperty("Address/OKATO")); // из настройки
      XmlUtil.setAttrValueIfNull(el2, "НаселПункт", ca.getExtProperty("Address/NasPunkt")); // из настройки
      XmlUtil.setAttrValueIfNull(el2, "УлицаДомОфис", ca.getExtProperty("Address/StreetAddr")); // из настройки

      XmlElement el3 = XmlUtil.AppendNode(el, "Лицензия");
      XmlUtil.setAttrValueIfNull(el3, "НомЛиц", ca.getExtProperty("LicenseNum")); // из настройки
      string ld = ca.getExtProperty("LicenseDate");
      // A 10-character date is rearranged by position from dd.MM.yyyy to yyyy-MM-dd, for example
      // "25.03.2010" becomes "2010-03-25". Any other length is written unchanged.
      if (ld.Length == 10) ld = ld.Substring(6) + "-" + ld.Substring(3, 2) + "-" + ld.Substring(0, 2);
      XmlUtil.setAttrValueIfNull(el3, "ДатаЛиц", ld); // из настройки
    }
  }
}
