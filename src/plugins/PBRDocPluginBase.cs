using System.Text;

using ComitaLib.util;
using Courier.NET.engine;
using ComitaLib.engine;
using Courier.NET.DB;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Базовый класс плагинов ПБР - платежных распоряжений
    /// </summary>
    [CourierDocPlugin]
    public class PBRDocPluginBase : DefaultDocumentPlugin
    {
        public const string PBR_DOC_TYPE = "ПБР";

        public const string PBR_DOC_ED101_CODE = "ПлатежноеПоручение";
        public const string PBR_DOC_ED201_CODE = "ED201";
        public const string PBR_DOC_ED205_CODE = "ED205";
        public const string PBR_DOC_ED206_CODE = "ED206";

        public const string PACKET_TAG_NAME = "PacketEPD";

        /// <summary>
        /// Unlike the constants above, this is an instance field that subclasses can reassign.
        /// </summary>
        protected string PBR_DOC_ED101_TAG = "ED101";


        /// <summary>
        /// Инициализация плагина
        /// Здесь устанавливаются главные параметры работы механизма - тип документа, расширения файлов документа,
        /// типы поддерживаемых операций и т.д.
        /// </summary>
        protected override  void init()
        {
            docType = PBR_DOC_TYPE;
            // ПБР documents accept only client signatures.
            permittedSignFlags = PERMITED_SIGN_FLAG_CLIENT;
            isFormatCheckApplicable = true;
            isEditApplicable = false;
        }


        protected override bool isAutoCryptSigned()
        {
            return true;
        }


        public override Encoding getDocumentEncoding()
        {
            // Document content is treated as UTF-8 by this plugin.
            return Encoding.UTF8;
        }
    }
}
