/*
 * Runs the automatic Actua / Etalon job as one ordered-processing step typed on
 * DefinitionTraitementOrdonneApresChoixDossier. The constructor passes the definition, notifier
 * and error behaviour to the base class and keeps the interop service. NeedExecute decides whether
 * the step runs, MessageTraitement gives its localized label, and ExecuteInterne hands the work to
 * the service and returns the outcome as a BusinessResult.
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
    /// Traitement ordonné dossier : Actua / Etalon automatique
    /// </summary>
    public class TraitementDossierActuaEtalonAuto : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Service that does the real work; the constructor sets it once and only ExecuteInterne
        /// reads it.
        /// </summary>
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="notifiable"></param>
        /// <param name="comportementEnCasErreur"></param>
        /// <param name="serviceInterop"></param>
        public TraitementDossierActuaEtalonAuto(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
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
                // All three conditions must hold. && stops at the first false value, so when
                // interop is not authorised neither the definition check nor base.NeedExecute is
                // evaluated.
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
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierActuaEtalonAuto");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // The interop flag is checked again here. If it is false when the step runs, the
            // service is never called and an empty result comes back.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // The service's BusinessResult is merged into br. A null service would throw a
                // NullReferenceException here, and only when interop is authorised.
                br.Merge(_serviceInterop.TraitementDossierActuaEtalonAuto());
            }
            return br;
        }
    }
}
