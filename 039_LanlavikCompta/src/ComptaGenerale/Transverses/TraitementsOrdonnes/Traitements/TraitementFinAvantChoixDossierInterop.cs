using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
     /// <summary>
    /// Classe de traitement représentant la fin du traitement avant choix dossier pour l'interopérabilité.
    /// </summary>
    public class TraitementFinAvantChoixDossierInterop : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        private EntreeAppliInteropService _serviceInterop;
        private int _domaineId;
        private string _dataBaseName;

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="TraitementFinAvantChoixDossierInterop"/>
        /// </summary>
        /// <remarks>
        /// Mémorisation du domaine et de la base du client
        /// </remarks>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
        /// <param name="serviceInterop">Service d'interopérabilité.</param>
        public TraitementFinAvantChoixDossierInterop(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, EntreeAppliInteropService serviceInterop)
            : base(definition, notifiable, comportementEnCasErreur)
        {
            // The service is passed in from outside and is not disposed by this step.
            _serviceInterop = serviceInterop;

            //Mémorisation du domaine et de la base du client avant le traitemnent Delphi
            _domaineId = ClientContext.Current.DomainId;
            // The domain and database name are captured at construction, before the legacy call
            // can change them in the client context.
            _dataBaseName = ClientContext.Current.DataBaseName;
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
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementFinInitialisationContexteDelphi"); }
        }

        /// <summary>
        /// Méthode qui execute le traitement ordonné en lui même.
        /// </summary>
        /// <returns>Résultat de l'execution.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();

            if (ApplicationHelper.EstInteropAutorise)
            {
                // The finally block restores the captured domain and database even if the legacy
                // call throws, so later steps see the client's values.
                try
                {
                    br.Merge(_serviceInterop.FinTraitementAvantChoixDossier());
                }
                finally
                {
                    ClientContext.Current.DataBaseName = _dataBaseName;
                    ClientContext.Current.DomainId = _domaineId;
                }
            }

            return br;
        }
    }
}
