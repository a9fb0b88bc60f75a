using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture
{
    /// <summary>
    /// Classe de transformation d'objet pour la gestion des données de facture.
    /// </summary>
    public static class DonneesFactureAdapter
    {
        /// <summary>
        /// Transforme un DTO InvoiceSync en DTO de communication.
        /// </summary>
        /// <param name="src">Source InvoiceSync</param>
        /// <returns>Objet "interface" de communication.</returns>
        public static InvoiceSyncDonneesFacture VenantDe(IntegrerFactureRequest src)
        {
            // Missing amounts become 0 and a missing piece date becomes DateTime.MinValue, so
            // these values cannot be told apart from real zeros after conversion. DateEcheance
            // keeps its null.
            return new InvoiceSyncDonneesFacture
            {
                DossierId = src.DossierId,
                MontantTotalHT = src.MontantTotalHT ?? 0,
                MontantTotalTTC = src.MontantTotalTTC ?? 0,
                MontantTotalTVA = src.MontantTotalTVA ?? 0,
                DatePiece = src.DatePiece ?? DateTime.MinValue,
                DateEcheance = src.DateEcheance,
                SiretVendeur = src.SiretVendeur,
                PDPOrigine = src.PDPOrigine ?? 0, // Il n'est pas possible que la valeur puisse être null
            };
        }

    }
}
