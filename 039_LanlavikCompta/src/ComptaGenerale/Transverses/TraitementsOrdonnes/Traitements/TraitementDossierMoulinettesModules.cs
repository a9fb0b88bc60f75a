/*
 * Runs the module conversion job ("moulinettes") as one ordered-processing step tied to a
 * folder-selection definition. The step keeps the interop service given at construction and passes
 * the definition, notifier and error behaviour up to the base. NeedExecute requires the interop
 * flag, the file helper's approval for the definition, and the base condition. ExecuteInterne
 * calls the service's matching method and returns the merged BusinessResult.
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
    /// Traitement ordonné dossier : Moulinettes modules
    /// </summary>
    public class TraitementDossierMoulinettesModules : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Holds the service that runs the module job; assigned once in the constructor.
        /// </summary>
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        /// <param name="serviceInterop"></param>
        public TraitementDossierMoulinettesModules(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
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
                // The file helper sees only this step's Definition. It and base.NeedExecute are
                // evaluated only when the earlier terms are true.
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
                // The localized label is taken from ApplicationResources under this key and shown
                // as the step's name.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierMoulinettesModules");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // This guard keeps the service from being called when interop is disabled at run time.
            // In that case the result is empty.
            if (ApplicationHelper.EstInteropAutorise)
            {
                br.Merge(_serviceInterop.TraitementDossierMoulinettesModules());
            }
            // br is never null. It is empty when the job was skipped, and otherwise holds whatever
            // the service returned.
            return br;
        }
    }
}
