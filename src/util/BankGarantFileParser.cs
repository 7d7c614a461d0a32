/*
 * Reads a bank guarantee XML from bytes or a file path and copies five root attributes into public
 * fields. It also validates the content against an XSD schema through XmlUtil. checkFile returns
 * the same validation errors as strings.
 */
using System.IO;
using System.Xml;
using System.Collections.Generic;
using com.rennefen.mns.formatchecker.intf;

using RennefenLib.util;
using System;
using System.Globalization;

namespace CourierPluginBank.util
{
	public class BankGarantFileParser
	{
    private CultureInfo ci = new CultureInfo("Ru-ru");

    //ИдДокум 
    public string IdDoc = "";

    //НомерГарант  
    public string GarantNumber = "";

		//ДатаВыдачи  
    public DateTime GarantIssueDate;

    //СрокДейст  
    public DateTime GarantExpireDate;

    //Сумма  
    public string Sum = "";

    public XmlDocument xml = new XmlDocument();
    protected string xsdName = "БанкГарантия_v2_Schema.xsd";

    public BankGarantFileParser()
		{
		}
    
    public void parse(string filename, byte[] content = null)
    {
      // With a null resolver, Load does not fetch external resources such as DTDs referenced by
      // the document.
      xml.XmlResolver = null;
      // Supplied bytes take precedence; filename is used only when content is null.
      if (content != null) xml.Load(new MemoryStream(content));
      else xml.Load(filename);
      XmlElement rootEl = xml.DocumentElement;


      IdDoc = XmlUtil.getAttrValue(rootEl, "ИдДокум");
      GarantNumber = XmlUtil.getAttrValue(rootEl, "НомерГарант");
      // ParseExact throws FormatException unless the attribute is exactly yyyy-MM-dd, for example
      // "2020-01-31".
      GarantIssueDate = DateTime.ParseExact(XmlUtil.getAttrValue(rootEl, "ДатаВыдачи"), "yyyy-MM-dd", ci);
      GarantExpireDate = DateTime.ParseExact(XmlUtil.getAttrValue(rootEl, "СрокДейст"), "yyyy-MM-dd", ci);
      Sum = XmlUtil.getAttrValue(rootEl, "Сумма");
    }

    public List<IMNSFormatError> checkFileFormat(string filename, byte[] content = null)
    {
      // The file is read only when no bytes were passed in.
      if (content == null) content = File.ReadAllBytes(filename);
      // The schema is looked up under the relative "XDesc/" folder by name.
      return XmlUtil.xsdCheck1(content, "XDesc/" + xsdName);
    }

    public List<string> checkFile(string filename, byte[] content = null)
    {
      return XmlUtil.getErrorsAsStringList(checkFileFormat(filename, content));
    }

  }
}
