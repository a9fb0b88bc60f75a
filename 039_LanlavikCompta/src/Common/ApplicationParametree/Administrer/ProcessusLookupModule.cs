using System;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Collections.Generic;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Lookup des processus.
    /// </summary>
    public class ProcessusLookupModule : UICustomLookupModule<ProcessusLookupModule, Processus, Guid, ParamLookupProcessus>
    {
        /// <summary>
        /// Set on each load. The manager command and the button visibility both read it.
        /// </summary>
        private System.Action _commandeBoutonAjouter;

        /// <summary>
        /// Cette méthode renvoie le processus correspondant à la clé.
        /// </summary>
        /// <param name="key">valeur de la propriété <see cref="EntityViewBase{Processus}.KeyValue"/> recherchée.</param>
        /// <returns>Retourne le processus associé à la clé.</returns>
        protected override Processus KeyToEntity(Guid key)
        {
            var retProcessus = InstanceFor<ProcessusDataProvider>(ProcessusDataProvider.DataProviderDescription).ObtenirProcessus(key, Params.Entity.VersionId);
            CheckBusinessResult(retProcessus);
            return retProcessus.Value;
        }

        /// <summary>
        /// Charger la liste des processus.
        /// </summary>
        /// <returns>Retourne un <see cref="Enumerable{Processus}"/> de type Processus.</returns>
        protected override IEnumerable<Processus> LoadEntities()
        {
            _commandeBoutonAjouter = Params.Entity.CommandeBoutonAjouter;
            BusinessResult<List<Processus>> retProc;
            // A non-empty class list asks the service for the processes of those classes within
            // the active scope. Otherwise every process of the version is loaded.
            if (Params.Entity.ListeClasseMetierId != null && Params.Entity.ListeClasseMetierId.Count > 0)
            {
                retProc = ServiceProviderHelper<IProcessusService>.Instance.ObtenirListeProcessusPourListeClasseMetier(Params.Entity.ListeClasseMetierId
                                                                                               , ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
                                                                                               , UIVersionRules.ObtenirVersionIdPourChargement(Params.Entity.VersionId));
            }
            else
            {
                retProc = InstanceFor<ProcessusDataProvider>(ProcessusDataProvider.DataProviderDescription).ObtenirListeProcessus(UIVersionRules.ObtenirVersionIdPourChargement(Params.Entity.VersionId));
            }

            // The return value is ignored, so after a failed result the code still reads
            // retProc.Value below.
            CheckBusinessResult(retProc);

            if (retProc.Value == null)
            {
                // A null value is replaced by an empty list in the result object itself, so the
                // filter below never works on null.
                retProc.Value = new List<Processus>();
            }

            // MasquerProcessusListe hides only the process with id
            // ProcessusRules.ProcessusListeId. MasquerProcessusManuel keeps only Import and
            // Generation processes, so every other type is hidden.
            return retProc.Value.Where(p => (!Params.Entity.MasquerProcessusListe || !p.Id.Equals(Lanlavik.Compta.ComptaGenerale.ProcessusRules.ProcessusListeId)) &&
                                            (!Params.Entity.MasquerProcessusManuel || p.TypeProcessus == EnumTypeProcessus.Import ||
                                                                             p.TypeProcessus == EnumTypeProcessus.Generation))
                                .OrderBy(p => p.Libelle);
        }

        /// <summary>
        /// Retourne l'id a partir de l'entité.
        /// </summary>
        /// <param name="entity">Processus dont on souhaite récupérer l'id.</param>
        /// <returns>Retourne l'id de l'entité.</returns>
        protected override Guid EntityToKey(Processus entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity), "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }
            return entity.Id;
        }

        /// <summary>
        /// Retourne le libelle de l'entitview anciennement appellé ToString.
        /// </summary>
        /// <param name="view">l'entité dont on veut le libelle.</param>
        /// <returns>Retourne le libelle sous forme de string.</returns>
        protected override string ViewToText(EntityViewBase<Processus> view)
        {
            if (view == null)
            {
                // The messages name EntityToKey although the method is ViewToText.
                throw new ArgumentNullException(nameof(view), "La view passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }
            if (view.Entity == null)
            {
                throw new ArgumentNullException(nameof(view), "L'entité de la view passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }
            return view.Entity.Libelle;
        }

        #region bellatro3.2 : Gestion des processus

        /// <summary>
        /// Permet d'ouvrir le gestionnaire des processus opérations
        /// </summary>
        public ViewCommand GestionProcessusCommand => GetValue(GestionProcessusCommandProperty);

        /// <summary>
        /// Handler sur la ViewCommand GestionProcessusCommande.
        /// </summary>
        /// <param name="sender">bellatro3.2 object ProcessusLookupModule.</param>
        /// <param name="e">bellatro3.2 PropertyExecutedEventArgs.</param>
        private static void GestionProcessusCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ProcessusLookupModule> e)
        {
            if (e.EntityView._commandeBoutonAjouter != null)
            {
                e.EntityView._commandeBoutonAjouter.Invoke();
            }
        }

        /// <summary>
        /// Propriété définissant la visibilité du bouton d'administration.
        /// </summary>
        public bool VisibiliteCommandeAdministrer
        {
            get
            {
                // Computed each time it is read: the button shows only when the active scope is of
                // type DossierMere and an action has been supplied.
                return ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDossier &&
                       _commandeBoutonAjouter != null;
            }
        }

        /// <summary>
        /// ViewCommand object.
        /// </summary>
        public static readonly ViewCommandProperty<ProcessusLookupModule> GestionProcessusCommandProperty =

                                                new ViewCommandProperty<ProcessusLookupModule>(
                                                                nameof(GestionProcessusCommand),
                                                                GestionProcessusCommandProperty_Execute);

        #endregion
    }
}
