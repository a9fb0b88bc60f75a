/*
 * Runs the automatic upload of plaquettes ("remontée des plaquettes") as an ordered-processing
 * step after folder selection. The constructor stores the interop service and passes the remaining
 * arguments to the base class. NeedExecute combines the interop flag, the definition-based file
 * check and the base rule with short-circuit &&. ExecuteInterne delegates to the service and
 * returns its outcome merged into a fresh BusinessResult.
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
    /// Traitement ordonné dossier : Remontée automatique des plaquettes
    /// </summary>
    public class TraitementDossierRemonteePlaquettesAuto : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Interop service that performs the plaquettes job. The constructor sets it and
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
        public TraitementDossierRemonteePlaquettesAuto(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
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
                // If interop is not authorised, the result is false without calling the helper. If
                // the helper returns false, base.NeedExecute is never consulted.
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
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierRemonteePlaquettesAuto");
            }
        }

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();
            // The check is repeated at run time. With interop disabled, no service call is made
            // and an empty br is returned.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // The service's result is merged into br rather than returned as is. A null
                // service only throws here, and only when interop is authorised.
                br.Merge(_serviceInterop.TraitementDossierRemonteePlaquettesAuto());
            }
            return br;
        }
    }
}
