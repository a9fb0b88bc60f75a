/*
 * Supplies display rights and labels for the group, site and secteur classification levels of the
 * company-selection view, plus a fixed read-only right on the prestataire part. One instance is
 * kept per domain, and Instance rebuilds it when the current client domain id changes. Every right
 * and label for a level goes through DonnerParamGI, which reads the classification parameters from
 * the external parameter service and caches them in the instance. A failed read is not cached, so
 * the next call tries again.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Permet de gérer les droits dans la vue de la sélection d'entreprise en fonction qu'on soit utilisateur prestataire ou non.
    /// </summary>
    public class ChoixEntreprisePrestataireUIRules : IChoixEntrepriseUIRules
    {
        #region Implémentation de Singleton

        /// <summary>
        /// Lock object guarding the reset and the creation of the shared instance.
        /// </summary>
        private static readonly object _ness = new object();

        /// <summary>
        /// Domain the instance was built for; Instance compares it with
        /// ClientContext.Current.DomainId on every access.
        /// </summary>
        private readonly int _domaineId;
        private static ChoixEntreprisePrestataireUIRules _instance = null;

        public static ChoixEntreprisePrestataireUIRules Instance
        {
            get
            {
                // A domain change drops the cached instance, and with it the classification
                // parameters read for the previous domain.
                if (_instance != null && _instance._domaineId != ClientContext.Current.DomainId)
                    lock (_ness)
                        _instance = null;

                // The null test is repeated inside the lock so that a thread that waited on the
                // lock reuses the instance another thread has just built.
                if (_instance == null)
                    lock (_ness)
                        if (_instance == null)
                            _instance = new ChoixEntreprisePrestataireUIRules(ClientContext.Current.DomainId);
                return _instance;
            }
        }

        /// <summary>
        /// Protected, so callers go through Instance while subclasses can still construct one.
        /// </summary>
        protected ChoixEntreprisePrestataireUIRules(int domaineId)
        {
            _domaineId = domaineId;
        }

        #endregion Implémentation de Singleton

        #region Copie conforme des régles du Singleton original

        /// <summary>
        /// Donne le droit sur la partie prestataire : toujours en lecture seule.
        /// </summary>
        public BusinessResult<RightType> DonnerDroitPartiePrestataire()
        {
            // Constant right that needs no parameter lookup and cannot fail.
            return new BusinessResult<RightType>() { Value = RightType.ReadOnly };
        }

        /// <summary>
        /// The three display rights differ only in the level they pass to
        /// DonnerDroitAffichageJeuClassification.
        /// </summary>
        public BusinessResult<RightType> DonnerDroitAffichageGroupe()
        {
            return DonnerDroitAffichageJeuClassification(JeuDeClassification.Groupe);
        }

        public BusinessResult<RightType> DonnerDroitAffichageSite()
        {
            return DonnerDroitAffichageJeuClassification(JeuDeClassification.Site);
        }

        public BusinessResult<RightType> DonnerDroitAffichageSecteur()
        {
            return DonnerDroitAffichageJeuClassification(JeuDeClassification.Secteur);
        }

        /// <summary>
        /// The labels are read from the same cached parameters as the rights.
        /// </summary>
        public BusinessResult<string> DonnerLibelleGroupe()
        {
            return DonnerLibelleJeuClassification(JeuDeClassification.Groupe);
        }

        public BusinessResult<string> DonnerLibelleSite()
        {
            return DonnerLibelleJeuClassification(JeuDeClassification.Site);
        }

        public BusinessResult<string> DonnerLibelleSecteur()
        {
            return DonnerLibelleJeuClassification(JeuDeClassification.Secteur);
        }

        /// <summary>
        /// Null until a read succeeds, then reused for the life of this instance, which means for
        /// as long as the domain stays the same.
        /// </summary>
        private ParametresClassificationsV1 _paramGI;

        private BusinessResult<ParametresClassificationsV1> DonnerParamGI()
        {
            var res = new BusinessResult<ParametresClassificationsV1>();

            if (_paramGI == null)
            {
                // Only queried when nothing is cached yet.
                var resGI = Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<IParametresServiceV1>().LireParametresClassifications(ExternalServicesHelper.ExternalContextV1);

                // On failure the service error is merged, tagged with
                // ErreurRecuperationEntrepriseGI, and _paramGI stays null so a later call retries.
                if (resGI.IsSuccess)
                    _paramGI = resGI.Value;
                else
                    res.Merge(BusinessResultHelper.CreateFrom(resGI, BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));
            }

            // Assigned even after a failure, so the caller gets a null Value along with the
            // errors.
            res.Value = _paramGI;
            return res;
        }

        /// <returns>Droit "Lecture seule" si le niveau est affiché, "pas d'accès" sinon.</returns>
        private BusinessResult<RightType> DonnerDroitAffichageJeuClassification(JeuDeClassification jeuDeClassification)
        {
            var res = new BusinessResult<RightType>();

            var resClassifications = DonnerParamGI();
            // Merging carries any read error into this result; Value is only set on success and
            // otherwise keeps its default.
            res.Merge(resClassifications);

            if (resClassifications.IsSuccess)
            {

                // A level the switch does not handle stays false and ends up Hidden. For example,
                // Site with SiteVisible true gives ReadOnly, and with SiteVisible false gives
                // Hidden.
                var classificationVisible = false;
                
                switch  (jeuDeClassification)
                {
                    case JeuDeClassification.Groupe:
                        classificationVisible = resClassifications.Value.GroupeVisible;
                        break;
                    case JeuDeClassification.Site:
                        classificationVisible = resClassifications.Value.SiteVisible;
                        break;
                    case JeuDeClassification.Secteur:
                        classificationVisible = resClassifications.Value.SecteurVisible;
                        break;
                    
                }
                res.Value = classificationVisible ? RightType.ReadOnly : RightType.Hidden;
            }
            return res;
        }

        /// <returns>Le libellé du niveau.</returns>
        private BusinessResult<string> DonnerLibelleJeuClassification(JeuDeClassification jeuDeClassification)
        {
            BusinessResult<string> res = new BusinessResult<string>();

            BusinessResult<ParametresClassificationsV1> resClassifications = DonnerParamGI();
            res.Merge(resClassifications);

            if (resClassifications.IsSuccess)
            {
                // A level the switch does not handle returns a null label.
                string libelle = null;

                switch (jeuDeClassification)
                {
                    case JeuDeClassification.Groupe:
                        libelle = resClassifications.Value.GroupeLibelle;
                        break;
                    case JeuDeClassification.Site:
                        libelle = resClassifications.Value.SiteLibelle;
                        break;
                    case JeuDeClassification.Secteur:
                        libelle = resClassifications.Value.SecteurLibelle;
                        break;

                }
                res.Value = libelle;
            }
            return res;
        }


        #endregion Copie conforme des régles du Singleton original
    }
}
