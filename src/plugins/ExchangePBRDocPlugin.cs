/*
 * Exchange plugin for documents of type ПБР. It keeps the generic exchange handling, sets only the
 * type, and reports sending as prepared without any work on recipient certificates.
 */
using Courier.NET.engine;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using Courier.NET.Security;
using Courier.NET.DB;
using RennefenLib.util;
using RennefenLib;
using Courier.NET.VisualComponents;

namespace CourierPluginBank.plugins
{
    [CourierDocPlugin]
    public class ExchangePBRDocPlugin : GenericExchangeDocPlugin
    {
        private ICourierFilestore filestore = null;

        protected override void init()
        {
            base.init();
            docType = "ПБР";
        }

        public override bool prepareToSend(System.Security.Cryptography.X509Certificates.X509Certificate2Collection rcptCerts)
        {
            return true;
        }
    }
}
