/*
 * Import action that adds nothing of its own and inherits all behaviour from
 * StandardImportDocAction.
 */
#define DEBUG_Extended
using ComitaLib.util;
using Courier.NET.standard_actions;
using Courier.NET.DB;
using Courier.NET.engine;
using Courier.NET.GUI;

namespace CourierPluginBank.actions
{
    public class BankImportDocAction : StandardImportDocAction
    {
    }
}
