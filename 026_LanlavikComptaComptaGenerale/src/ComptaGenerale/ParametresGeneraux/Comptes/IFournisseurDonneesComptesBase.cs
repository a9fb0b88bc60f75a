namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using Lanlavik.Data;

    /// <summary>
    /// Définition des actions de fournisseurs de données liées aux comptes
    /// </summary>
    public interface IFournisseurDonneesComptesBase
    {
        /// <summary>
        /// Donner le résultat de l'existence des comptes auxiliaires rattachés au compte centralisateur reçu dans le dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteCentralisateurId">Identifiant compte centralisateur à contrôler</param>
        /// <returns>Résultat de la recherche</returns>
        BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(Guid dossierId, Guid compteCentralisateurId);
    }
}
