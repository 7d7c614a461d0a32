namespace CourierPluginBank.util
{
    /// <summary>
    /// Утилиты для работы с сигнатурой
    /// </summary>
    public class SignaturaUtils
    {
    }
}
