using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de liste de sélection de PARAM ARBRE
    /// </summary>
    public class ParamArbreLookupModule : UICustomLookupModule<ParamArbreLookupModule, ParamArbreSimplifie, Guid, ParamLookupParamArbre>
    {
        #region Attributs
        /// <summary>
        /// One shared provider for all instances, used only to resolve perimeters for display text.
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);
        #endregion Attributs

        #region Méthodes protected

        /// <summary>
        /// Récupération d'une ligne de param à partir de l'id passé en paramétre
        /// </summary>
        /// <param name="key">Id de l'entity à charger</param>
        /// <returns>Retourne la ligne de Param pour l'id en paramétre</returns>
        protected override ParamArbreSimplifie KeyToEntity(Guid key)
        {
            BusinessResult<ParamArbreSimplifie> result = this.InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ObtenirArbre(key, Params.Entity.VersionId);

            CheckBusinessResult(result);

            return result.Value;
        }

        /// <summary>
        /// Récupération de la collection des arbres
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ParamArbreSimplifie> LoadEntities()
        {
            // Passes the possibly null version through UIVersionRules to get the Guid used for
            // loading.
            Guid? versionIdPourChargement = UIVersionRules.ObtenirVersionIdPourChargement(Params.Entity.VersionId);
            BusinessResult<List<ParamArbreSimplifie>> resultListeArbre = this.InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ObtenirListeArbre(versionIdPourChargement);

            CheckBusinessResult(resultListeArbre);
            IEnumerable<ParamArbreSimplifie> listeArbre = resultListeArbre.Value;
            // MenuId takes priority: ProcessusId is only used when no menu is set. The two filters
            // never combine.
            if (!GuidHelper.IsNullOrEmpty(Params.Entity.MenuId))
            {
                listeArbre = listeArbre.Where(a => GuidHelper.IsEqual(a.MenuId, Params.Entity.MenuId));
            }
            else if (!GuidHelper.IsNullOrEmpty(Params.Entity.ProcessusId))
            {
                listeArbre = listeArbre.Where(a => GuidHelper.IsEqual(a.ProcessusId, Params.Entity.ProcessusId));
            }
            // Excludes the tree given by ArbreIdFiltre, so a tree is not offered as a target for
            // itself.
            if (Params.Entity.ArbreIdFiltre.HasValue)
            {
                listeArbre = listeArbre.Where(a => !GuidHelper.IsEqual(a.ArbreId, Params.Entity.ArbreIdFiltre));
            }
            // The result is a deferred query, evaluated each time it is enumerated.
            return listeArbre;
        }

        /// <summary>
        /// Retourne l'Id d'une entity
        /// </summary>
        /// <param name="entity">Entité à convertir en Id</param>
        /// <returns>Id de l'entité</returns>
        protected override Guid EntityToKey(ParamArbreSimplifie entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            return entity.ArbreId;
        }

        /// <summary>
        /// Converti l'arbre ciblé en un texte à afficher dans les critéres de recherche.
        /// </summary>
        /// <param name="view">Arbre ciblé</param>
        /// <returns></returns>
        protected override string ViewToText(EntityViewBase<ParamArbreSimplifie> view)
        {
            // Calls the perimeter rules for each row shown. A failed check stops the display text
            // being built.
            BusinessResult<VuePerimetre> result = UIVuePerimetreRules.ObtenirPerimetre(view.Entity.PerimetreId, _objectProvider);

            CheckBusinessResult(result);

            // Example: title "Ventes" gives "Ventes - " followed by the perimeter text.
            return string.Format(CultureInfo.InvariantCulture, "{0} - {1}", view.Entity.Titre, VuePerimetresRules.ObtenirPerimetreEnChaine(result.Value));
        }

        #endregion Méthodes protected
        #region Commandes

        /// <summary>
        /// Commande d'ouverture de l'administration des arbres
        /// </summary>
        public ViewCommand GestionArbreCommand { get { return GetValue(GestionArbreCommandProperty); } }

        /// <summary>
        /// Opens tree administration with the lookup's menu, version and consultation mode.
        /// </summary>
        public static readonly ViewCommandProperty<ParamArbreLookupModule> GestionArbreCommandProperty = new ViewCommandProperty<ParamArbreLookupModule>("GestionArbreCommand",
            (sender, e) => UIFormProxy<AdministrerArbreFormProxy>.Instance.ShowDialog(new ParamAdministrerMenuForm() { MenuId = e.EntityView.Params.Entity.MenuId, VersionId = e.EntityView.Params.Entity.VersionId, EstModeConsultation = e.EntityView.Params.Entity.EstEcranLieEnModeConsultation }));

        #endregion Commandes

        #region Accesseur d'état

        /// <summary>
        /// Visibilité du bouton gestion des arbres
        /// </summary>
        public Visibility VisibiliteBouton
        {
            get
            {
                // With no visibility given, the button shows by default.
                if (!this.Params.Entity.VisibiliteZoneAjouter.HasValue)
                {
                    return Visibility.Visible;
                }
                return this.Params.Entity.VisibiliteZoneAjouter.Value;
            }
        }
        #endregion Accesseur d'état

    }
}
