/*
 * Runs invoice import as one step of the ordered processing that follows folder selection. The
 * step holds an EntreeAppliInteropService provided at construction and gives the rest to the base
 * class. NeedExecute gates execution on the interop flag, the definition-based file check and the
 * base rule. ExecuteInterne forwards to the service's invoice-import method and wraps the outcome
 * in a BusinessResult.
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
    /// Traitement ordonné dossier : Import de factures
    /// </summary>
    public class TraitementDossierImportFactures : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Service performing the import; set in the constructor, read in ExecuteInterne.
        /// </summary>
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        /// <param name="serviceInterop"></param>
        public TraitementDossierImportFactures(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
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
                // Every part must be true. Order matters only for cost and side effects: the later
                // checks run only when the earlier ones pass.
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
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierImportFactures");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // When interop is not authorised, the import is skipped and an empty result is
            // returned instead of calling the service.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // Merging keeps the returned object owned by this method while carrying over the
                // service's outcome. A null service throws here only when interop is authorised.
                br.Merge(_serviceInterop.TraitementDossierImportFactures());
            }
            return br;
        }
    }
}
