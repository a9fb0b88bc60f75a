using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Fournisseur de données (couche métier) inter-opérabilité.
    /// </summary>
    public partial class FournisseurDonneesEchanges : BusinessDataProviderBase, IFournisseurDonneesEchanges, IFournisseurDonneesEnteteEchange, IFournisseurDonneesDefinitionEchange
    {
        #region Attribut

        /// <summary>
        /// Cache des exercices par dossier
        /// </summary>
        private Dictionary<Guid, List<Exercice>> _dicoListeExo;

        /// <summary>
        /// Default description to build this type of business data provider.
        /// </summary>
        private static BusinessDataProviderDescription<FournisseurDonneesEchanges> _defaultDescription =
            new BusinessDataProviderDescription<FournisseurDonneesEchanges>(ObjectScope.Private);

        #endregion

        #region Propriétés

        #region Default description

        /// <summary>
        /// Description à utiliser par défaut pour créer une instance de ce type de fournisseur de données métier.
        /// Create an instance of this type of business data provider using the default description.
        /// </summary>
        /// <remarks>
        /// This description is the default description to use to create an instance of this type via 
        /// the call of the <see cref="IObjectBuilder.BuildUp"/> method.
        /// </remarks>
        public static BusinessDataProviderDescription<FournisseurDonneesEchanges> DefaultDescription
        {
            get { return _defaultDescription; }
        }

        #endregion
        #region Data Provider

#region Data Provider
        
        /// <summary>
        /// Retourner l'instance de accesseur des journaux
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider JournalDataProvider
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description); }
        }
        /// <summary>
        /// Retourner l'instance de accesseur des comptes
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider CompteDataProvider
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description); }
        }

        /// <summary>
        /// Retourner l'instance de accesseur des Dossiers
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider DossierDataProvider
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider.Description); }
        }
        /// <summary>
        /// Retourner l'instance de accesseur des Périodes
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider PeriodeDataProvider
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider.Description); }
        }
        private Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DPEntrepriseDataProvider DPEntrepriseDataProvider
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DPEntrepriseDataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DPEntrepriseDataProvider.Description); }
        }
#endregion

        #endregion

        #endregion

        #region Exercice

        #region Method

        /// <summary>
        /// Initialiser le cache des exercices du dossier si besoin et retourner la liste des exercices du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        private BusinessResult<List<Exercice>> InitialiserChargerDicoExercice(Guid dossierId)
        {
            // The returned result carries the service messages only when the file is loaded here;
            // on a cache hit it holds just the cached list, with no messages.
            BusinessResult<List<Exercice>> listeExeResult = new BusinessResult<List<Exercice>>();
            // The dictionary is created lazily; it is also recreated when it exists but is empty,
            // which loses nothing because it has no entries.
            if (EnumerableHelper.IsNullOrEmpty(_dicoListeExo))
            {
                _dicoListeExo = new Dictionary<Guid, List<Exercice>>();
            }
            // Only one service call is made per file for the lifetime of this instance, so later
            // changes to its fiscal years are not seen here.
            if (!_dicoListeExo.ContainsKey(dossierId))
            {
                BusinessResult<List<Exercice>> resultBis = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(dossierId);
                listeExeResult.Merge(resultBis);
                // An empty or failed load is never cached, so the next call for the same file asks
                // the service again.
                if (resultBis.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultBis.Value))
                {
                    _dicoListeExo.Add(dossierId, resultBis.Value);
                }
            }

            List<Exercice> listeExo;
            // After a failed or empty load, Value stays null and callers must check it before use.
            if (_dicoListeExo.TryGetValue(dossierId, out listeExo))
            {
                listeExeResult.Value = listeExo;
            }
            return listeExeResult;
        }

        /// <summary>
        /// Obtenir l'exercice précédent à celui passé en paramètre
        /// </summary>
        /// <param name="filtre">filtre sur l'exercice</param>        
        /// <param name="exerciceId">identifiant de l'exercice courant</param>
        /// <returns>Retourne l'exercice précédent à la date passé en paramètre</returns>
        private BusinessResult<Exercice> ObtenirExercicePrecedent(FiltreExercice filtre, Guid exerciceId)
        {
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();
            if (filtre != null && !GuidHelper.IsNullOrEmpty(filtre.DossierId) && !GuidHelper.IsNullOrEmpty(exerciceId))
            {
                BusinessResult<List<Exercice>> resultBis = InitialiserChargerDicoExercice(filtre.DossierId);
                result.Merge(resultBis);
                if (resultBis.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultBis.Value))
                {
                    // The reference year must be in the cached list; an unknown identifier leaves
                    // Value null rather than falling back to a date search.
                    Exercice exoReference = resultBis.Value.Find(p => (GuidHelper.IsEqual(p.Id, exerciceId)));
                    if (exoReference != null)
                    {
                        //find renvoi le premier elt qui respect la condition
                        result.Value = resultBis.Value.Find(p => (DateHelper.IsEqualTo(p.DtFin, exoReference.DtDeb.AddDays(-1), DateComparisonType.DateAndTime)));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Récupérer l'identifiant de l'exercice à laquelle appartient la date passée en paramètre
        /// GUID.EMPTY si le cache n'est pas charge ou si l'exercice n'est pas trouvé -> message d'erreur généré par le DAL
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateExo">date de l'écriture </param>           
        private BusinessResult<Exercice> ChargerExerciceParDate(Guid dossierId, DateTime dateExo)
        {
            FiltreExercice filtre = new FiltreExercice();
            filtre.DossierId = dossierId;
            return this.ChargerExerciceParDate(filtre, dateExo);
        }

        /// <summary>
        /// Récupérer l'identifiant de l'exercice à laquelle appartient la date passée en paramètre
        /// GUID.EMPTY si le cache n'est pas charge ou si l'exercice n'est pas trouvé -> message d'erreur généré par le DAL
        /// </summary>
        /// <param name="filtre">filtre sur l'exercice</param>
        /// <param name="dateExo">date de l'écriture </param>           
        private BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();
            if (filtre != null && !GuidHelper.IsNullOrEmpty(filtre.DossierId))
            {
                BusinessResult<List<Exercice>> resultBis = InitialiserChargerDicoExercice(filtre.DossierId);
                result.Merge(resultBis);
                if (resultBis.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultBis.Value))
                {
                    // The date lookup is delegated to ExerciceRules and runs only on the cached
                    // list, so a date outside every known year depends on that rule's return
                    // value.
                    result.Value = ExerciceRules.ObtenirExerciceParDate(resultBis.Value, dateExo);
                }
            }
            return result;
        }

        /// <summary>
        /// Charger le derner exercice clos du dossier.
        /// Seuls les exercices normaux et les provisoires sont verifies
        /// Le dernier exercice est celui dont la date de fin est la plus proche.
        /// Il faut que tous les exos soient clos
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        private BusinessResult<Exercice> ChargerDernierExerciceClos(Guid dossierId)
        {
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();
            if (!GuidHelper.IsNullOrEmpty(dossierId))
            {
                BusinessResult<List<Exercice>> resultBis = InitialiserChargerDicoExercice(dossierId);
                result.Merge(resultBis);
                if (resultBis.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultBis.Value))
                {
                    // Sorting by descending end date puts the most recent closed year first; if
                    // none is closed, Value stays null.
                    List<Exercice> listeExoClos = resultBis.Value.FindAll(e => ExerciceRules.EstExerciceClos(e)).OrderByDescending(p => p.DtFin).ToList();

                    if (listeExoClos.HasElement())
                    {
                        result.Value = listeExoClos[0];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Retourner l'exercice de l'exercice ayant l'identifiant fourni
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice concernée</param>
        /// <returns></returns>
        private BusinessResult<Exercice> ChargerExercice(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();
            if (!GuidHelper.IsNullOrEmpty(dossierId) && !GuidHelper.IsNullOrEmpty(exerciceId))
            {
                BusinessResult<List<Exercice>> resultDico = InitialiserChargerDicoExercice(dossierId);
                result.Merge(resultDico);
                if (resultDico.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultDico.Value))
                {
                    // Returns null when the identifier is not among the file's cached years, with
                    // no error added to the result.
                    result.Value = resultDico.Value.FirstOrDefault(exo => GuidHelper.IsEqual(exo.Id, exerciceId));
                }
            }
            return result;
        }
        /// <summary>
        /// Obtenir la liste des exercices pour les critères
        /// </summary>
        /// <param name="filtre">filtre qui permet la recherche</param>
        private BusinessResult<List<Exercice>> ChargerListeExercice(FiltreExercice filtre)
        {
            BusinessResult<List<Exercice>> result = new BusinessResult<List<Exercice>>();
            if (filtre != null && !GuidHelper.IsNullOrEmpty(filtre.DossierId))
            {
                BusinessResult<List<Exercice>> resultBis = InitialiserChargerDicoExercice(filtre.DossierId);
                result.Merge(resultBis);
                if (resultBis.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultBis.Value))
                {
                    // All five state filters must match at once; the provisional-close flag is
                    // passed to each comparison, so a provisionally closed year can match
                    // differently from a fully closed one.
                    result.Value = resultBis.Value.Where(item => 
                    ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatExerciceId, filtre.EtatExercice, item.EstClosProvisoire) &&
                    ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatContratId, filtre.EtatExerciceContrat, item.EstClosProvisoire) &&
                    ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatEmpruntId, filtre.EtatExerciceEmprunt, item.EstClosProvisoire) &&
                    ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatImmoId, filtre.EtatExerciceImmo, item.EstClosProvisoire) &&
                    ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatStockId, filtre.EtatExerciceStock, item.EstClosProvisoire))
                    .OrderBy(x => x.DtDeb).ToList();
                }
            }
            return result;
        }


        #endregion

        #endregion
    }
}
