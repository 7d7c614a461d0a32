using Courier.NET.engine;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Плагин для подписи гарантий ФТС
    /// </summary>
    [CourierDocPlugin]
    public class SignFTSBGDocPlugin : DefaultSignDocPlugin
    {
        /// <summary>
        /// Инициализация плагина
        /// </summary>
        protected override void init()
        {
            // The base init runs first, so the type, code and sign flag set here take precedence.
            base.init();
            docType = "ФТСБГ";                  // тип документа
            code = "Гарантия";                   // код документа этого типа
            permittedSignFlags = PERMITED_SIGN_FLAG_CLIENT; // разрешенный тип подписи
        }
    }
}
