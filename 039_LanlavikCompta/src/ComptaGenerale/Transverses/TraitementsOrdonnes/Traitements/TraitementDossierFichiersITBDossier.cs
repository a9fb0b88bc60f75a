/*
 * Runs the job on the folder's ITB files as one step of the ordered sequence after folder
 * selection. It follows the same three-part pattern as the other interop steps. NeedExecute gates
 * the step on interop authorisation, on the file helper's verdict for this definition, and on the
 * base rule. ExecuteInterne calls the matching EntreeAppliInteropService method and passes its
 * outcome back through a fresh BusinessResult.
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
    /// Traitement ordonné dossier : Fichiers ITB du dossier
    /// </summary>
    public class TraitementDossierFichiersITBDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Interop entry point received from the caller. Only ExecuteInterne calls it.
        /// </summary>
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        /// <param name="serviceInterop"></param>
        public TraitementDossierFichiersITBDossier(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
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
                // The conditions are evaluated left to right with short-circuit. Example: if
                // EstInteropAutorise is false, the whole property is false at once and the helper
                // is never queried.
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
                // The label shown to the user is looked up by resource key, so changing the text
                // means editing the resource, not this code.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierFichiersITBDossier");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // Without this guard the service would be called even when interop is disabled. The
            // guard makes the step a no-op that returns an empty result.
            if (ApplicationHelper.EstInteropAutorise)
            {
                br.Merge(_serviceInterop.TraitementDossierFichiersITBDossier());
            }
            return br;
        }
    }
}
