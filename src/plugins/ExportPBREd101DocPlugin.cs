/*
 * Defines three string constants: the PBR document type and ED101 code from PBRDocPluginBase, plus
 * an abonent type literal.
 */
namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Константы платежных поручений ПБР (ED101)
    /// </summary>
    public class ExportPBREd101DocPlugin
    {
        public const string DOC_TYPE_PBR = PBRDocPluginBase.PBR_DOC_TYPE;
        public const string DOC_CODE_PP = PBRDocPluginBase.PBR_DOC_ED101_CODE;
        public const string ABN_TYPE_CLBR = "КлиентБР";
    }
}
