using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Fournisseur du lien d'accès direct (SSO) à CynebexFact.
    /// </summary>
    public interface IFournisseurCynebexFactObtenirLienSSO : IFournisseurCynebexFactRecuperationIdEntreprise
    {
        /// <summary>
        /// Obtient l'URL d'accès direct à CynebexFact pour l'utilisateur.
        /// </summary>
        /// <param name="idDossierCompta">Identifiant du dossier comptable</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur</param>
        /// <returns>L'URL d'accès</returns>
        BusinessResult<string> ObtenirUrlCynebexFactSSOPourUtilisateur(Guid idDossierCompta, Guid utilisateurId);
    }
}
