using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Service de fourniture de données pour la règle de gestion des transactions d'avoir.
    /// </summary>
    /// <remarks>Le service fait le lien entre la couche application cliente et la couche d'accès aux données.</remarks>
    public class FournisseurDonneesPourTransactionAvoirRulesService : IFournisseurDonneesPourTransactionAvoirRules, IFournisseurDonneesExternesPourTransactionAvoirRules
    {
        /// <summary>
        /// Le fournisseur de données externes.
        /// </summary>        
        private readonly IFournisseurDonneesExternesPourTransactionAvoirRules _fournisseurDonneesExterne;

        /// <summary>
        /// Liste des avoirs déjà lus afin de réduire le nombre de lecture en base.
        /// </summary>
        private readonly List<Avoir> _listeAvoir = new List<Avoir>();

        /// <summary>
        /// Devises déjà lues afin de réduire le nombre de lecture en base.
        /// </summary>
        private Dictionary<string, Devise> _devises;

        /// <summary>
        /// Initialise une instance de la classe <see cref="FournisseurDonneesPourTransactionAvoirRulesService" />.
        /// </summary>
        /// <param name="fournisseurDonneesExterne">Fournisseur de données externes.</param>		
        public FournisseurDonneesPourTransactionAvoirRulesService(IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExterne)
        {
            _fournisseurDonneesExterne = fournisseurDonneesExterne;
        }

        /// <summary>
        /// Lire un devise par son id.
        /// </summary>
        /// <param name="deviseId">Identifiant du devise recherchée.</param>
        /// <returns>Retourne le <see cref="Devise"/> associé au devise recherché.</returns>
        public BusinessResult<Devise> DonnerDevise(string deviseId)
        {
            BusinessResult<Devise> result = new BusinessResult<Devise>();

            // The currency cache is created lazily, on the first call.
            if (_devises == null)
            {
                _devises = new Dictionary<string, Devise>();
            }

            // A null deviseId makes the dictionary throw ArgumentNullException here.
            if (!_devises.ContainsKey(deviseId))
            {
                DevisesService devisesService = new DevisesService();
                BusinessResult<Devise> lireDeviseResult = devisesService.LireDevise(deviseId);

                result.Merge(lireDeviseResult);

                // A failed read is not cached, so the next call with the same id queries again.
                if (!result.IsSuccess)
                    return result;

                // Cached currencies are never refreshed or removed for the lifetime of this
                // instance.
                _devises.Add(deviseId, lireDeviseResult.Value);
            }

            result.Value = _devises[deviseId];
            return result;
        }

        /// <summary>
        /// Obtenir un avoir.
        /// </summary>
        /// <param name="avoirId">Identifiant du avoir.</param>
        /// <returns>Renvoi une erreur BusinessResult si l'avoir n'existe pas.</returns>
        public BusinessResult<Avoir> LireAvoir(Guid avoirId)
        {
            // Credit notes are found in the cache by linear search, so the cost grows with the
            // number already read.
            if (_listeAvoir.Exists(av => GuidHelper.IsEqual(avoirId, av.Id)))
                return new BusinessResult<Avoir> { Value = _listeAvoir.Find(av => GuidHelper.IsEqual(avoirId, av.Id)) };

            BusinessResult<Avoir> lireAvoirParIdResult = new AvoirService().LireParId(avoirId);

            // Only found credit notes are cached. A missing id, or a read with errors and no
            // Value, is fetched again on every call.
            if (lireAvoirParIdResult.Value != null)
                _listeAvoir.Add(lireAvoirParIdResult.Value);

            // The result is returned as read, including any errors, and a null Value when nothing
            // is found.
            return lireAvoirParIdResult;
        }

        /// <summary>
        /// Lit la liste des echéances piece à partir de leur Id.
        /// </summary>
        /// <param name="listeEcheanceId">Id des echeance.</param>
        /// <returns>Retourne le BusinessResult pour savoir si tout s'est bien passé.</returns>
        public BusinessResult<List<EcheancePiece>> LireEcheancesPiece(List<Guid> listeEcheanceId)
        {
            return new EcheancePieceService().LireEcheancesPieceParIds(listeEcheanceId);
        }

        /// <summary>
        /// Vérifie si la date est valide généralement il doit être inclue dans un des exercices du domaine.
        /// </summary>
        /// <param name="entrepriseId">L'identifiant de l'entreprise concernée.</param>
        /// <param name="dt">La date concernée.</param>
        /// <returns>Un <see cref="BusinessResult"/>.</returns>
        public BusinessResult VerifierDateValideSelonExercice(Guid entrepriseId, DateTime dt)
        {
            // Delegated to the external provider supplied at construction. A null provider there
            // fails only when this method is called.
            return _fournisseurDonneesExterne.VerifierDateValideSelonExercice(entrepriseId, dt);
        }

        /// <summary>
        /// Méthode de lecture de la liste des échéances dont les identifiants sont fournis ainsi que les informations associées
        /// </summary>
        /// <param name="echeancesId">Liste des identifiants des échéances à lire</param>
        /// <returns>Un <see cref="BusinessResult"/> contenant la liste des echeances ainsi que leurs informations</returns>
        public BusinessResult<List<EcheanceInformationExterne>> LireInformationsEcheaces(IEnumerable<Guid> echeancesId)
        {
            return _fournisseurDonneesExterne.LireInformationsEcheaces(echeancesId);
        }
    }
}
