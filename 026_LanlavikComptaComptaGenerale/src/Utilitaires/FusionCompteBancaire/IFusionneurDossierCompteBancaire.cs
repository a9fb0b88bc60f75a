/*
 * Merges one bank account's data into a destination account within a folder, identified by folder
 * id, folder code and company id.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    public interface IFusionneurDossierCompteBancaire
    {
        BusinessResult FusionnerDonneesCompteBancaire(Guid dossierId, string codeDossier, Guid entrepriseId, CompteBancaire compteAFusionner, CompteBancaire compteDestination);
    }
}
