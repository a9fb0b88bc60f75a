using System;

using Lanlavik.CFGIP.General.Tiers;

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du fournisseur de données
    /// </summary>
    public interface IFournisseurDonneesInitDossier
    {
        /// <summary>
        /// Obtenir le dossier
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        BusinessResult<Administrations.Dossiers.Dossier> DonnerDossierParCode(string code);

        /// <summary>
        /// Obtenir l'entreprise
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <returns></returns>
        BusinessResult<Entreprise> DonnerEntreprise(Guid entrepriseId);

        /// <summary>
        /// Obtenir les paramètres de l'ini
        /// </summary>
        /// <param name="categRevenu"></param>
        /// <returns></returns>
        BusinessResult<String> DonnerParamInitDossierCompta(String categRevenu);
        
        /// <summary>
        /// Est-ce que le dossier appartient à une entreprise facturante ?
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        BusinessResult<bool> EstEntrepriseFacturante(Guid dossierId);
    }
}
