/*
 * Summarises tiers payments: the total batch count and the count of batches not yet posted, the
 * last generated number, the CumulEcheanceUI totals and the EcheanceReglementUI lines.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class ReglementTiersUI
    {
        public int NbLotsTotal { get; set; }

        public int NbLotsNonComptabilises { get; set; }

        public string DernierNumeroGenere { get; set; }

        public CumulEcheanceUI CumulEcheances { get; set; }

        public List<EcheanceReglementUI> ListeEcheances { get; set; }
    }
}
