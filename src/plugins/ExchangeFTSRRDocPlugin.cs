using Courier.NET.engine;
using Courier.NET.DB;
using CourierPluginBank.util;
using ComitaLib.util;

namespace CourierPluginBank.plugins
{
    /// <summary>
    /// Квитанция ФТС о приеме архива
    /// </summary>
    [CourierDocPlugin]
    public class ExchangeFTSRRDocPlugin : ExchangeFTSUVDocPlugin
    {
        protected override void init()
        {
            base.init();
            // Same document type as the notification; only the code tells the archive receipt
            // apart from it.
            docType = "ФТСБГ";                  // тип документа
            code = "КвитАрхивБГ";             // код документа этого типа   
        }            

        /// <summary>
        /// Unlike the notification, this does not copy REZ_ARH onto the original documents. It only
        /// sets CONFIRMED or REJECTED through the state priority and adds a history entry.
        /// </summary>
        protected override void changeOrigDocState(bool isOK, CourierDocument origDoc)
        {
            ComitaLogger.infoDevMode("Изменяем (при необходимости) статус исходного документа: "
                                + origDoc.filename);

            // Получение КВИТАНЦИИ с сообщением, что "все нормально" вызывает изменение статуса на "ПРИНЯТ"
            // ошибки таковыми не считаются. Однако проставляется это, чтобы можно было как-то их
            // подсветить и не принимать большее значство за ошибочные
            // выше - в любом случае ARH не меняется

            // ставим статус CONFIRMED (квитанция - ПРИНЯТ), если нам будет достаточно "УВЕДОМЛЕНИЕ, квитанция - ПРИНЯТ", 
            // то просто ставитьтся нужен код "ACCEPTED".
            origDoc.updateExtStateByPriority(isOK ? "CONFIRMED" : "REJECTED",
                     BankGarantDocPlugin.getStatePriority, true);

            if (isOK)
                origDoc.addDocHistoryItem("INFO", "MAIL", "Получена квитанция о приеме архива",
                        document.Id);
            else
                origDoc.addDocHistoryItem("WARN", "MAIL", "Получена квитанция ОБ ОШИБКЕ при приеме архива", document.Id);
        }
    }
}
