/*
 * Checks the XML receipts that FTSKvitGenerator.generateKvit builds from a kind, a file name, a
 * size, an error code and an error text, with operator data taken from engine settings.
 */
using System.Xml;
using CourierPluginBank.util;
using Xunit;

namespace CourierPluginBank.Tests
{
    public class FTSKvitGeneratorTests
    {
        [Fact]
        public void ReceiptWithoutErrorsTakesOperatorFromUser()
        {
            using (TestHost host = new TestHost())
            {
                host.Engine.setSetting("User", "Name", "Петров");
                host.Engine.setSetting("User", "Phone", "+74950000001");
                // Code 00 gives result 0 and no error block; the operator name and phone come from
                // the User settings, and REGN comes from the host's bank setup, not from the
                // arguments.
                XmlElement kvit = FTSKvitGenerator.generateKvit("ED", "EDBG_1.xml", 120, "00", "").DocumentElement;
                Assert.Equal("1481", kvit["REGN"].InnerText);
                Assert.Equal("EDBG_1.xml", kvit["ED"].InnerText);
                Assert.Equal("120", kvit["SIZE_ED"].InnerText);
                Assert.Equal("0", kvit["REZ_ED"].InnerText);
                Assert.Null(kvit["ERRORS_ED"]);
                Assert.Equal("Петров", kvit["OPER"].InnerText);
                Assert.Equal("+74950000001", kvit["TEL_OPER"].InnerText);
            }
        }

        [Fact]
        public void ArchiveErrorGoesToErrorsEsAndPhoneFromSetting()
        {
            using (TestHost host = new TestHost())
            {
                host.Engine.setSetting("FTS", "OperPhoneNumber", "+73832000000");
                // For an archive (ARH), code 06 gives REZ_ARH 1 and an ERRORS_ES record with the
                // code and text; the phone comes from the FTS OperPhoneNumber setting.
                XmlElement kvit = FTSKvitGenerator.generateKvit("ARH", "FTCBG_1.arj", 10, "06", "Ошибка распаковки").DocumentElement;
                Assert.Equal("1", kvit["REZ_ARH"].InnerText);
                Assert.Equal("06", kvit["ERRORS_ES"]["ERR_REC"]["KOD_ERR"].InnerText);
                Assert.Equal("Ошибка распаковки", kvit["ERRORS_ES"]["ERR_REC"]["NAM_ERR"].InnerText);
                Assert.Equal("+73832000000", kvit["TEL_OPER"].InnerText);
                // An ED receipt with an error code still has no ERRORS_ES block.
                Assert.Null(FTSKvitGenerator.generateKvit("ED", "EDBG_2.xml", 1, "01", "схема").DocumentElement["ERRORS_ES"]);
            }
        }
    }
}
