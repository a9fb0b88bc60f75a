/*
 * Wraps the job on the mandatory EGE files as one ordered-processing step run after a folder is
 * chosen. The interop service is stored at construction; the base class gets the definition,
 * notifier and error behaviour. NeedExecute combines the interop flag, the folder-file helper and
 * the base rule. ExecuteInterne delegates to the service and merges its result into a new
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
    /// Traitement ordonné dossier : Fichiers EGE obligatoires
    /// </summary>
    public class TraitementDossierFichierEGE : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Stored by the constructor and used only in ExecuteInterne. Nothing here checks it for
        /// null.
        /// </summary>
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        /// <param name="serviceInterop"></param>
        public TraitementDossierFichierEGE(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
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
                // base.NeedExecute is evaluated only after the interop flag and the
                // definition-based file check have both returned true.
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
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierFichierEGE");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // This check is repeated even though NeedExecute already tests the flag. When it is
            // false, the method returns the empty result without touching the service.
            if (ApplicationHelper.EstInteropAutorise)
            {
                br.Merge(_serviceInterop.TraitementDossierFichierEGE());
            }
            // This method never returns null. An empty br means the job was skipped or the service
            // reported nothing.
            return br;
        }
    }
}
