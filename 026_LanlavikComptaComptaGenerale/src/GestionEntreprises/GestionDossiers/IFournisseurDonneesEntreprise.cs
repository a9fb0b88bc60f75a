using Lanlavik.Data;

using System;

using Lanlavik.CFGIP.General.Tiers;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Contrat du fournisseur de données pour l'entreprise
    /// </summary>
    public interface IFournisseurDonneesEntreprise
    {
        /// <summary>
        /// Fournir l'ntreprise voulu par le dossier id
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        BusinessResult<Entreprise> FournirEntreprise(Guid dossierId);
    }

}
