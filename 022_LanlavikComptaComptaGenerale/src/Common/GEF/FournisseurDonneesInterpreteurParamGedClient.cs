using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.GEF
{
    /// <summary>
    /// Description des récupérations de données pour l'interpréteur
    /// </summary>
    public class FournisseurDonneesInterpreteurParamGedClient : FournisseurDonneesInterpreteurParamGedBase
    {
        /// <summary>
        /// Obtention du contexte gérant les instances
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext _contexte;

        /// <summary>
        /// Obtention d'une instance du contexte
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext ContexteInstance
        {
            // The context is created on first use and reused, so every provider obtained below
            // shares the same instance.
            get
            {
                if (_contexte == null)
                {
                    _contexte = new Lanlavik.ComponentModel.ObjectContext(null);
                }

                return _contexte;
            }
        }

        /// <summary>
        /// Accèsseur sur les exercices
        /// </summary>
        private ExerciceDataProvider ExerciceProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Accèsseur sur les dossiers
        /// </summary>
        private DossierDataProvider DossierProvider
        {
            get
            {
                return ContexteInstance.InstanceFor(DossierDataProvider.Description);
            }
        }
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public FournisseurDonneesInterpreteurParamGedClient(Guid dossierId, Guid exerciceId, ModeFonctionnementApplication modeFonctionnement) : base(dossierId, exerciceId, modeFonctionnement)
        { }
        #endregion

        #region Méthodes public

        /// <summary>
        /// Permet de remplir le dossier via le contexte de l'opérateur
        /// </summary>
        /// <returns>BusinessResult contenant le dossier</returns>
        protected override BusinessResult ChargerDonneesDossier()
        {
            BusinessResult result = new BusinessResult();

            // Loads the file identified by _dossierId; _dossier is left unchanged when loading
            // fails.
            var dossierRes = DossierProvider.ChargerDossierCourant(_dossierId);

            result.Merge(dossierRes);

            if (result.IsSuccess)
            {
                _dossier = dossierRes.Value;
            }

            return result;
        }

        /// <summary>
        /// Charge l'entreprise 
        /// </summary>
        /// <returns>BusinessResul contenant l'entreprise</returns>
        protected override BusinessResult ChargerDonneesEntreprise()
        {
            BusinessResult result = new BusinessResult();

            // _dossier must already be loaded, because its DossierEntreprise supplies the company
            // id; calling this before ChargerDonneesDossier dereferences a null.
            var brEntreprise = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(_dossier.DossierEntreprise.EntrepriseId);

            result.Merge(brEntreprise);

            if (result.IsSuccess)
            {
                _entreprise = brEntreprise.Value;
            }

            return result;
        }

        /// <summary>
        /// Charge la fiche client
        /// </summary>
        /// <returns>BusinessResult contenant la fiche client</returns>
        protected override BusinessResult ChargerDonneesFicheClient()
        {
            BusinessResult result = new BusinessResult();

            // The customer is looked up with the company id, so _entreprise must be loaded first.
            var brClientV3 = ServiceProvider.Instance.GetService<GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1>().LireClient(ExternalServicesHelper.ExternalContextV1, _entreprise.Id);

            // Any error from the external service is recorded as an incorrect-data error before
            // being merged.
            result.Merge(brClientV3.CreateFrom(COBusinessErrorKinds.DonneeIncorrecte));

            if (result.IsSuccess)
            {
                _client = brClientV3.Value;
            }

            return result;
        }

        /// <summary>
        /// Charge l'exercice en cours
        /// </summary>
        /// <returns>Retourne l'exercice </returns>
        protected override BusinessResult ChargerDonneesExercice()
        {
            BusinessResult result = new BusinessResult();

            var filtreExercices = new FiltreExercice
            {
                DossierId = _dossierId
            };

            // Every fiscal year of the file is loaded, and the requested one is then picked from
            // that list.
            var brExercices = ExerciceProvider.ChargerListeExercice(filtreExercices);
            result.Merge(brExercices);

            if (result.IsSuccess)
            {
                // If no year matches _exerciceId, _exercice becomes null while the result still
                // reports success.
                _exercice = brExercices.Value.Find(e => Object.Equals(e.Id, _exerciceId));
            }

            return result;
        }

        /// <summary>
        /// Permet d'obtenir la catégorie juridique d'une entreprise
        /// </summary>
        /// <param name="codeInsee"> code insee de l'entreprise</param>
        /// <returns> retourne la categorie juridique de l'entreprise </returns>
        public override BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique> DonnerCategorieJuridique(string codeInsee)
        {
            // The category is read through a query object that holds only the INSEE code.
            return ContexteInstance.InstanceFor(Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(new Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique() { CodeInsee = codeInsee });
        }
        #endregion

    }
}
