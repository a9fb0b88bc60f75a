/*
 * Provides a lookup over parametrization version headers keyed by Guid. LoadEntities fetches the
 * whole list through the data provider and drops entries whose Masquer flag is set. It also copies
 * the add-button action from the lookup parameters into CommandeAdministrerCommand. KeyToEntity
 * resolves a single key through the same provider, and EntityToKey and ViewToText map an entity to
 * its Id and Libelle. Executing the Administrer view command invokes the stored action, and
 * storing an action also sets VisibiliteCommandeAdministrer, so the button's visibility follows
 * whether an action exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
	/// Contient la définition du module <see cref="EnteteVersionParametrageLookupModule"/>.
	/// </summary>
	public class EnteteVersionParametrageLookupModule : UICustomLookupModule<EnteteVersionParametrageLookupModule, EnteteVersionParametrage, Guid, ParamLookupCommun>
    {
        /// <summary>
        /// Propriété <see cref="ViewCommand"/> de la commande "Administrer".
        /// </summary>
        public static readonly ViewCommandProperty<EnteteVersionParametrageLookupModule> AdministrerCommandProperty = new ViewCommandProperty<EnteteVersionParametrageLookupModule>("AdministrerCommand", AdministrerCommandProperty_Execute);

        /// <summary>
        /// Action run by the Administrer command; while null, executing the command does nothing
        /// and VisibiliteCommandeAdministrer is false.
        /// </summary>
        private System.Action _commandeAdministrerCommand = null;

        #region Méthodes

        /// <inheritdoc />
        protected override EnteteVersionParametrage KeyToEntity(Guid key)
        {
            var resultat = InstanceFor(EnteteVersionParametrageDataProvider.DataProviderDescription).ObtenirEnteteVersionParametrage(key);
            // The business result is passed to CheckBusinessResult before its Value is handed back
            // as the resolved entity.
            CheckBusinessResult(resultat);
            return resultat.Value;
        }

        /// <inheritdoc />
        protected override IEnumerable<EnteteVersionParametrage> LoadEntities()
        {
            // The action is captured from the lookup parameters on each load and goes through the
            // property setter, so a null CommandeBoutonAjouter also hides the button.
            CommandeAdministrerCommand = Params.Entity.CommandeBoutonAjouter;

            var result = InstanceFor(EnteteVersionParametrageDataProvider.DataProviderDescription).ObtenirListeEnteteVersionParametrage();
            CheckBusinessResult(result);
            // Headers with Masquer set to true are left out of the list; KeyToEntity applies no
            // such filter when resolving a single key.
            return result.Value.Where(e => e.Masquer == false);
        }

        /// <inheritdoc />
        protected override Guid EntityToKey(EnteteVersionParametrage entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity), "Le paramètre, entity, ne doit pas être null.");
            }

            return entity.Id;
        }

        /// <summary>
        /// Obtient le texte à afficher en fonction des informations contenues dans la vue.
        /// </summary>
        protected override string ViewToText(EntityViewBase<EnteteVersionParametrage> view)
        {
            // A null view, or a view without an entity, yields an empty string instead of
            // throwing.
            if (view != null && view.Entity != null)
            {
                return view.Entity.Libelle;
            }
            return string.Empty;
        }

        private static void AdministrerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<EnteteVersionParametrageLookupModule> e)
        {
            // The handler is static, so it reaches the module instance through e.EntityView; the
            // null-conditional call makes the command a no-op when no action was set.
            e.EntityView._commandeAdministrerCommand?.Invoke();
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Obtient la commande "Administrer".
        /// </summary>
        public ViewCommand AdministrerCommand => GetValue(AdministrerCommandProperty);

        /// <summary>
        /// Obtient ou définit la visibilité du bouton commande "Administrer"
        /// </summary>
        public bool VisibiliteCommandeAdministrer { get; set; }

        /// <summary>
		/// Obtient ou définit la commande (Retourner) associée au bouton "Administrer"
		/// </summary>
		public System.Action CommandeAdministrerCommand
        {
            get => _commandeAdministrerCommand;
            set
            {
                _commandeAdministrerCommand = value;
                // Visibility is recomputed on every assignment, so assigning null sets
                // VisibiliteCommandeAdministrer to false and any non-null action sets it to true.
                VisibiliteCommandeAdministrer = _commandeAdministrerCommand != null;
            }
        }

        #endregion

    }

}
