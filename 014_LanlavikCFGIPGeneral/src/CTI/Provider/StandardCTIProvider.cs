/*
 * Places a call by handing a sip: or tel: URI to Process.Start, which leaves the operating system
 * to choose the program registered for that scheme.
 */
using System;
using System.Diagnostics;
using System.Globalization;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.AnnuaireAzure;

namespace Lanlavik.CFGIP.General.CTI.Provider
{
    public class StandardCTIProvider : CTIProviderBase
    {
        #region Constante

        const String _chaineAppelSip = "sip:{0}";
        const String _chaineAppelTel = "tel:{0}";

        #endregion

        #region Propriétés

        public ProtocoleCTI ProtocoleCTI { get; set; }
        #endregion


        #region Méthodes 
        public override void SendCall(string phoneNumber)
        {
            // For example, SIP with 0123456789 starts sip:0123456789. Any protocol value other
            // than SIP and TEL does nothing.
            switch (ProtocoleCTI)
            {
                case ProtocoleCTI.SIP:
                    Process.Start(String.Format(CultureInfo.CurrentCulture, _chaineAppelSip, phoneNumber));
                    break;
                case ProtocoleCTI.TEL:
                    Process.Start(String.Format(CultureInfo.CurrentCulture, _chaineAppelTel, phoneNumber));
                    break;
            }
        }

        #endregion
    }
}
