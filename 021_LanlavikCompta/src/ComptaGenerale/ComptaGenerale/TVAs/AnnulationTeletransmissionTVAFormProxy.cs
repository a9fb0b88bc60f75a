/*
 * Proxy for AnnulationTeletransmissionTVAForm in the CO.ComptaGenerale.UI module, with one call
 * forwarded by name.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class AnnulationTeletransmissionTVAFormProxy : UIFormProxy<AnnulationTeletransmissionTVAFormProxy>
    {
        public AnnulationTeletransmissionTVAFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVAForm")
        {
        }
        
        public void AfficherTeletransmissionTVA()
        {
            // The call carries an empty argument array, and whatever InvokeFunction returns is
            // dropped.
            Object[] p = new object[0];
            InvokeFunction("AfficherTeletransmissionTVA", p);
        }
    }
}
