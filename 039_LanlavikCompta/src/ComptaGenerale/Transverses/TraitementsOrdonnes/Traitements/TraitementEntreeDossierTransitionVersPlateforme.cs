using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Classe de traitement qui désactive la sychro plateforme ou cynebex en fonction d'un paramètre dossier plateforme ou cynebex
    /// </summary>
      public class TraitementEntreeDossierTransitionVersPlateforme
        : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Initialise une nouvelle instance de <see cref="TraitementEntreeDossierTransitionVersPlateforme"/>
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
        public TraitementEntreeDossierTransitionVersPlateforme(DefinitionTraitementOrdonneApresChoixDossier definition,
            NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        /// <summary>
        /// Message affiché dans le journal
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementTransitionVersPlateforme"); }
        }

        /// <summary>
        /// Indique si le traitement doit être exécuté
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // The step runs only when all of these hold: a dossier is set, the run is not
                // silent, the entry is normal, and the app is in presentation or orchestration
                // mode.
                return 
                        !GuidHelper.IsNullOrEmpty(Definition.DossierId) &&
                        !Definition.EstTraitementSilencieux &&
                        Definition.TypeEntreeDossier == TypeEntreeDossier.EntreeClassique &&
                        (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Presentation
                        ||
                        ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Orchestration);
            }
        }

        /// <summary>
        /// Méthode d'exécution du traitement ordonné
        /// </summary>
        /// <returns>Résultat de l'execution.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();

            // The helper is disposed as soon as the transition is handled, so it never outlives
            // this step.
            using (EchangeFichierPlateformeHelperUI echangeFichierPlateformeHelper = new EchangeFichierPlateformeHelperUI(new ObjectContext(), ModefonctionnementMoteur.Synchrone))
            {
                br.Merge(echangeFichierPlateformeHelper.TraiterTransitionVersPlateforme(Definition.DossierId));
            }

            return br;
        }
    }
}
