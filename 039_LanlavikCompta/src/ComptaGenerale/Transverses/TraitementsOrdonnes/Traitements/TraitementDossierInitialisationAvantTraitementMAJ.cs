/*
 * Runs the initialisation that comes before the update processing, as one ordered-processing step
 * after folder selection. The constructor keeps the interop service and gives the definition,
 * notifier and error behaviour to the base class. NeedExecute allows the step only when interop is
 * authorised, the file helper accepts the definition, and the base rule agrees. ExecuteInterne
 * delegates to the service's matching method and returns its result merged into a new
 * BusinessResult.
 */
using System.Text;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Traitement ordonné dossier : Initialisation avant traitement de mise à jour
    /// </summary>
    public class TraitementDossierInitialisationAvantTraitementMAJ : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Interop service injected by the caller. The constructor assigns it and only
        /// ExecuteInterne uses it.
        /// </summary>
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        /// <param name="serviceInterop"></param>
        public TraitementDossierInitialisationAvantTraitementMAJ(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
            TypeComportementEnErreur comportementEnCasErreur, EntreeAppliInteropService serviceInterop)
            : base(definition, notifiable, comportementEnCasErreur)
        {
            _serviceInterop = serviceInterop;
        }

        /// <summary>
        /// Indique si le traitement doit être executé
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // The three checks short-circuit in order. A false interop flag ends the
                // evaluation, and the definition check runs before base.NeedExecute.
                return ApplicationHelper.EstInteropAutorise && TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(this.Definition) && base.NeedExecute;
            }
        }

        /// <summary>
        /// Nom du traitement à afficher à l'utilisateur
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierInitialisationAvantTraitementMAJ");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // The flag is read again at execution. If it is false, the method skips the service
            // and returns the empty br.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // The outcome of the service call is merged into br, so the caller always gets
                // this method's own non-null result object.
                br.Merge(_serviceInterop.TraitementDossierInitialisationAvantTraitementMAJ());
            }
            return br;
        }
    }
}
