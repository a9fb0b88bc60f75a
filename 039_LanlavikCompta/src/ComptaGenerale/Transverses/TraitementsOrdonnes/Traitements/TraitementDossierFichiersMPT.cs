/*
 * Runs the job on the MPT files as an ordered-processing step bound to a
 * DefinitionTraitementOrdonneApresChoixDossier. The constructor stores the interop service and
 * forwards everything else to the base class. NeedExecute requires interop authorisation, a
 * positive file-helper decision for the definition, and the base condition. ExecuteInterne
 * delegates to the service and returns its merged BusinessResult.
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
    /// Traitement ordonné dossier : Fichiers MPT
    /// </summary>
    public class TraitementDossierFichiersMPT : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Reference to the interop service kept for ExecuteInterne. It is assigned only in the
        /// constructor.
        /// </summary>
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        /// <param name="serviceInterop"></param>
        public TraitementDossierFichiersMPT(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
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
                // The helper decides from this step's Definition whether the folder file job
                // applies. It is reached only when interop is authorised, and base.NeedExecute
                // only when the helper returns true.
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
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierFichiersMPT");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // The flag is checked again at run time. If it is false, no service call happens and
            // br stays empty.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // Whatever the service reports is merged into br rather than returned directly, so
                // the method always returns its own non-null instance.
                br.Merge(_serviceInterop.TraitementDossierFichiersMPT());
            }
            return br;
        }
    }
}
