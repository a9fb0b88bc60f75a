/*
 * Declares the WCF contract for per-user tree display. It reads a user's PreferenceAffichageArbre
 * and AffichageArbre list by user id string, and saves changes to them. The save operations take
 * added, modified and deleted items as separate arguments and carry no user id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service IParametreAffichageService : l'affichage des arbres propre à chaque utilisateur
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametreAffichageService : IServiceBase
    {
        [OperationContract]
        BusinessResult<PreferenceAffichageArbre> ObtenirPreferenceAffichage(string utilisateurId);

        [OperationContract]
        BusinessResult<List<AffichageArbre>> ObtenirListeAffichageArbre(string utilisateurId);

        /// <summary>
        /// Three separate lists let one call send insertions, updates and deletions together.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeAffichageArbre(List<AffichageArbre> listeAffichageArbreAjoute, List<AffichageArbre> listeAffichageArbreModifie, List<AffichageArbre> listeAffichageArbreSupprime);

        /// <summary>
        /// Uses the same split as the list save, but with a single PreferenceAffichageArbre for
        /// each kind of change.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerPreferenceAffichage(PreferenceAffichageArbre preferenceAffichageAjoute, PreferenceAffichageArbre preferenceAffichageModifie, PreferenceAffichageArbre preferenceAffichageArbreSupprime);
    }
}
