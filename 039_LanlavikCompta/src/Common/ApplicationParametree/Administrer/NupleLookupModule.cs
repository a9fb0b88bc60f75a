using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// NupleLookupModule.
    /// </summary>
    public class NupleLookupModule : UICustomLookupModule<NupleLookupModule, Nuple, Guid, ParamLookupNuple>
    {
        /// <summary>
        /// Refreshed from the parameters on each LoadEntities call; the manager command reads it.
        /// </summary>
        private System.Action _commandeAjouter;
        /// <summary>
        /// Cette méthode renvoie le nuple correspondant à la clé.
        /// </summary>
        /// <param name="key">valeur de la propriété <see cref="EntityViewBase{Nuple}.KeyValue"/> recherchée.</param>
        /// <returns>Retourne le nuple associé à la clé.</returns>
        protected override Nuple KeyToEntity(Guid key)
        {
            // A single n-uple is always fetched from the data provider, even when it would be left
            // out of the loaded list by the filters.
            var retNuple = InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirNuple(key, Params.Entity.VersionId);
            CheckBusinessResult(retNuple);
            return retNuple.Value;
        }
        protected override IEnumerable<Nuple> LoadEntities()
        {
            // The button is visible only when the caller supplies an action.
            _commandeAjouter = Params.Entity.CommandeBoutonAjouter;
            VisibiliteCommandeAdministrer = !(_commandeAjouter is null);
            // Filtering by scope is done by the service, which receives the scope list and the
            // active scope id.
            var retNuples = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeNuple(Params.Entity.ListePerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, UIVersionRules.ObtenirVersionIdPourChargement(Params.Entity.VersionId));
            CheckBusinessResult(retNuples);

            // A null ListeFiltreNupleId excludes nothing. A null ListeProcessusId keeps every
            // n-uple, but an empty one keeps none because Any is false.
            return retNuples.Value.Where(n => (Params.Entity.ListeFiltreNupleId == null || !Params.Entity.ListeFiltreNupleId.Any(g => g.IsEqual(n.Id)))
            && (Params.Entity.ListeProcessusId == null || Params.Entity.ListeProcessusId.Any(g => g.IsEqual(n.ProcessusId))))
                .OrderBy(n => n.Libelle);

        }
        /// <summary>
        /// Retourne l'id a partir de l'entité.
        /// </summary>
        /// <param name="entity">nuple dont on souhaite récupérer l'id.</param>
        /// <returns>Retourne l'id de l'entité.</returns>
        protected override Guid EntityToKey(Nuple entity)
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
        protected override string ViewToText(EntityViewBase<Nuple> view)
        {
            // Throws when the view or its entity is null; other lookups return an empty text in
            // that case.
            return view.Entity.Libelle;
        }
        #region bellatro3.2 : Gestion des métiers
        /// <summary>
        /// Permet d'ouvrir le gestionnaire des métiers pour les n-uples
        /// </summary>
        public ViewCommand GestionNupleCommand => GetValue(GestionNupleCommandProperty);

        /// <summary>
        /// Handler sur la ViewCommand GestionNupleCommand
        /// </summary>
        /// <param name="sender">bellatro3.2 object NupleLookupModule</param>
        /// <param name="e">bellatro3.2 PropertyExecutedEventArgs</param>
        private static void GestionNupleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleLookupModule> e)
        {
            if (e.EntityView._commandeAjouter != null)
            {
                e.EntityView._commandeAjouter.Invoke();
            }
        }
        /// <summary>
        /// Propriété définissant la visibilité du bouton d'administration
        /// </summary>
        public bool VisibiliteCommandeAdministrer { get; set; }
        /// <summary>
        /// ViewCommand object
        /// </summary>
        public static readonly ViewCommandProperty<NupleLookupModule> GestionNupleCommandProperty =
                                new ViewCommandProperty<NupleLookupModule>(
                                                nameof(GestionNupleCommand),
                                                GestionNupleCommandProperty_Execute);

        #endregion
    }
}
