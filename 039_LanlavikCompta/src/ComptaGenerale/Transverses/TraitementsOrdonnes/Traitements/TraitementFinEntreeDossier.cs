using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Classe de traitement représentant la fin de l'entrée dans le dossier pour l'interopérabilité.
    /// </summary>
    public class TraitementFinEntreeDossier
        : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Initialise une nouvelle instance de <see cref="TraitementFinEntreeDossier"/>
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
        public TraitementFinEntreeDossier(DefinitionTraitementOrdonneApresChoixDossier definition,
            NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        /// <summary>
        /// Message affiché dans le journal
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementFinInitialisationContexteDossierDelphi"); }
        }

        /// <summary>
        /// Détermine si le traitement doit être exécuté ou non.
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // Runs only with interop allowed and a dossier set.
                return ApplicationHelper.EstInteropAutorise && !GuidHelper.IsNullOrEmpty(Definition.DossierId);
            }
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
                using (EntreeAppliInteropService serviceInterop = new EntreeAppliInteropService())
                {
                    // The service is created and disposed for this one call.
                    br.Merge(serviceInterop.TraitementFinEntreeDossier(Definition.TypeEntreeDossier));
                }
            }

            return br;
        }
    }
}
