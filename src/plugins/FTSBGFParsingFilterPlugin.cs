/*
 * Display filter for guarantee files in a file list. It accepts any content, parses each file with
 * BankGarantFileParser to fill four extra columns, and strikes out files that are already
 * imported. getExtraColumnNames returns the same four names, in the same order, that parse adds to
 * headers.
 */
using ComitaLib.GUI;
using ComitaLib.util;
using Courier.NET.engine;
using CourierPluginBank.util;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Плагин фильтра для опознавания файла гарантии и получения информации о нем для отображения на экране
    /// </summary>
    public class FTSBGFParsingFilterPlugin : DefaultFileParsingFilter
    {
        public override bool isContentSuitable()
        {
            return true ;
        }

        public override bool parse(string fullpath)
        {
            // fullPath is stored here, so getItemFont checks only files that have been parsed.
            fullPath = fullpath;
            BankGarantFileParser parser = new BankGarantFileParser();
            parser.parse(fullpath, null);

            headers.Add("Номер гар.", parser.GarantNumber);
            headers.Add("Сумма", parser.Sum);
            headers.Add("Выдана", parser.GarantIssueDate.ToString("dd.MM.yyyy"));
            headers.Add("Ср.действ.", parser.GarantExpireDate.ToString("dd.MM.yyyy"));

            return true;
        }

        public override Font getItemFont()
        {
            // The default font is kept when the strikeout option is off or no file has been
            // parsed.
            if (!strikeoutAlreadyImported || fullPath == null)
                return null;

            string filename = System.IO.Path.GetFileName(fullPath).ToLower();
            try
            {
                // This counts non-purged documents from the local organization with the
                // lower-cased file name. A count of 0 gives null (default font), and anything else
                // gives the strikeout font.
                return DBHelper.executeScalar<int>(@"select count(*) from DOCS where DOC_FILENAME=@param1 and DOC_PURGED=CAST(0 as bit) AND DOC_SENDER_ABN_ID=@param2",
                    filename, CourierEngine.Instance.LocalOrganization.Id)
                    == 0 ? null : strikeoutFont ;
            }
            catch (Exception)
            {
                // If the query fails, an italic version of the strikeout font marks the row.
                return new Font(strikeoutFont, FontStyle.Italic);
            }
        }

        public override String[] getExtraColumnNames()
        {
            return new String[] { "Номер гар.", "Сумма", "Выдана", "Ср.действ." };
        }
    }
}
