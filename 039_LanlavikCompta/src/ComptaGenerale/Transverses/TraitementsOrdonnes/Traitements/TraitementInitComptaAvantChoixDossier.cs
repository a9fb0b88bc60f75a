using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Classe de traitement représentant l'initialisation de la comptabilité
    /// pour l'interopérabilité.
    /// </summary>
    public class TraitementInitComptaAvantChoixDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        private EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="TraitementInitComptaAvantChoixDossier">TraitementInitComptaAvantChoixDossier</see>
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
        /// <param name="serviceInterop">Service d'interopérabilité.</param>
        public TraitementInitComptaAvantChoixDossier(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, EntreeAppliInteropService serviceInterop)
            : base(definition, notifiable, comportementEnCasErreur)
        {
            // The service is passed in from outside and is not disposed by this step.
            _serviceInterop = serviceInterop;
        }

        /// <summary>
        /// Détermine si le traitement doit être exécuté ou non.
        /// Cette propriété est calculé à chaud à chaque demande.
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                return ApplicationHelper.EstInteropAutorise; 
            }
        }

        /// <summary>
        /// Message affiché dans le journal.
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementInitCompta"); }
        }

        /// <summary>
        /// Méthode qui execute le traitement ordonné en lui même.
        /// </summary>
        /// <returns>Résultat de l'execution.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();

            // Interop is checked again at run time, since the setting can change between the
            // NeedExecute check and execution.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // Runs before the dossier is chosen, so no dossier identifier is passed.
                br.Merge(_serviceInterop.TraitementInitComptaAvantChoixDossier());
            }

            return br;
        }
    }
}
