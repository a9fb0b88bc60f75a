/*
 * Builds a new tray document from an invoice integration request, copying its folder, file name
 * and reference.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    public static class DocumentBannetteAdapter
    {
        public static DocumentBannette VenantDe(IntegrerFactureRequest src)
        {
            // Each call gets a fresh Guid, today's date with no time part, and the fixed user from
            // IntegrerFactureRules.
            return new DocumentBannette()
            {
                Id = Guid.NewGuid(),
                DossierId = src.DossierId,
                NomFichier = src.NomFichier,
                ReferenceId = src.ReferenceId,
                DateAjout = DateTime.Today,
                UtilisateurAjout = IntegrerFactureRules.Utilisateur
            };
        }

    }
}
