namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    using Lanlavik.Data;

    /// <summary>
    /// Interface du fournisseur pour une Caisse
    /// </summary>
    public interface ICaisseFournisseur
    {
        /// <summary>
        /// Charger une caisse par son id
        /// </summary>
        /// <param name="caisseId">Id de la caisse</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>La caisse</returns>
        BusinessResult<Caisse> ChargerCaisseParId(Guid caisseId, Guid dossierId, int domaineId);

        /// <summary>
        /// Charger la liste des caissess
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>La liste des caisses</returns>
        BusinessResult<IList<Caisse>> ChargerListCaisse(Guid dossierId, int domaineId);

        /// <summary>
        /// Ajouter une caisse
        /// </summary>
        /// <param name="caisse">La caisse</param>
        /// <param name="domaineId">id du domaine</param>
        /// <returns>Le résultat de la fonction</returns>
        BusinessResult AjouterCaisse(Caisse caisse, int domaineId);

        /// <summary>
        /// Enregistrer une liste de caisse
        /// </summary>
        /// <param name="listeModif">La liste des caisses à modifier</param>
        /// <param name="listeSuppr">La liste des caisses à supprimer</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="deviseParDefaut">La devise par défaut</param>
        /// <returns>Le resultat de la fonction</returns>
        BusinessResult EnregistrerListeCaisse(IList<Caisse> listeModif, IList<Caisse> listeSuppr, Guid dossierId, int domaineId, string deviseParDefaut);
    }
}
