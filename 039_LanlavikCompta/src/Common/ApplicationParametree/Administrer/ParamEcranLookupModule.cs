/*
 * Feeds a Guid-keyed selection list of screens for the version given in the parameters, drops
 * excluded screen types and sorts by code then title. LoadEntities also copies the add callback
 * from the parameters into a field and sets VisibiliteCommandeAdministrer from it.
 * GestionEcranCommand then runs that captured callback, so the command depends on a prior load.
 * Display text joins code, title and a perimeter string fetched for each row.
 */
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

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de liste de sélection de PARAM ECRAN
    /// </summary>
    public class ParamEcranLookupModule : UICustomLookupModule<ParamEcranLookupModule, ParamEcran, Guid, ParamLookupParamEcran>
    {
        #region Attributs
        /// <summary>
        /// Static, so one provider is shared by every instance; it is used only for the perimeter
        /// lookup in ViewToText.
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);
        /// <summary>
        /// Overwritten on every LoadEntities call, so it holds the callback from the most recent
        /// load.
        /// </summary>
        private System.Action _commandeAjouter;
        #endregion Attributs

        #region Méthode Protected

        /// <summary>
        /// Récupération d'un écran à partir de l'id passé en paramétre
        /// </summary>
        /// <param name="key">Id de l'entity à charger</param>
        /// <returns></returns>
        protected override ParamEcran KeyToEntity(Guid key)
        {
            // Loads one screen by key within the parameters' version; a null VersionId is passed
            // through unchanged.
            BusinessResult<ParamEcran> result = this.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(key, Params.Entity.VersionId);

            CheckBusinessResult(result);

            return result.Value;
        }

        /// <summary>
        /// Récupération de la collection de tous les écrans
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ParamEcran> LoadEntities()
        {
            // Captured here rather than read in the command, which ties the command to the
            // parameters seen at load time.
            _commandeAjouter = Params.Entity.CommandeBoutonAjouter;
            // False when no callback was supplied, e.g. a lookup opened without
            // CommandeBoutonAjouter.
            VisibiliteCommandeAdministrer = _commandeAjouter != null;

            BusinessResult<List<ParamEcran>> result = this.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirListeParamEcran(Params.Entity.VersionId);

            CheckBusinessResult(result);

            // A null list skips filtering; an empty list keeps every screen too, because Contains
            // is then always false.
            if (Params.Entity.ListeTypeEcranAExclure != null)
            {
                // Deferred query: the exclusion list is read from Params when the result is
                // enumerated, not when this line runs. Screens whose TypeEcran is listed are
                // removed, then ordering is by Code and, for equal codes, by Titre.
                return result.Value.Where(e => !Params.Entity.ListeTypeEcranAExclure.Contains(e.TypeEcran)).OrderBy(e => e.Code).ThenBy(e => e.Titre);
            }

            // Same ordering as the filtered branch, so both paths present screens alike.
            return result.Value.OrderBy(e => e.Code).ThenBy(e => e.Titre);
        }

        /// <summary>
        /// Retourne l'Id d'une entity
        /// </summary>
        /// <param name="entity">Entité à convertir en Id</param>
        /// <returns>Id de l'entité</returns>
        protected override Guid EntityToKey(ParamEcran entity)
        {
            // Fails fast with a named argument instead of a NullReferenceException on the Id
            // access.
            if (entity == null)
            {
                throw new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            // The Id is the same Guid that KeyToEntity takes back.
            return entity.Id;
        }

        /// <summary>
        /// Converti l'écran ciblé en un texte à afficher dans les critéres de recherche.
        /// </summary>
        /// <param name="view">ParamEcran ciblée</param>
        /// <returns></returns>
        protected override string ViewToText(EntityViewBase<ParamEcran> view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view", "La View passée en paramétre de la méthode ViewToText ne doit pas être null");
            }

            // One perimeter lookup per formatted row, through the shared static provider.
            BusinessResult<VuePerimetre> result = UIVuePerimetreRules.ObtenirPerimetre(view.Entity.PerimetreId, _objectProvider);

            CheckBusinessResult(result);

            // The code prefix appears only when present: Code "E1", Titre "Saisie" gives "E1 -
            // Saisie - perimeter"; an empty code gives "Saisie - perimeter".
            if (!string.IsNullOrEmpty(view.Entity.Code))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} - {1} - {2}", view.Entity.Code, view.Entity.Titre, VuePerimetresRules.ObtenirPerimetreEnChaine(result.Value));
            }

            return string.Format(CultureInfo.InvariantCulture, "{0} - {1}", view.Entity.Titre, VuePerimetresRules.ObtenirPerimetreEnChaine(result.Value));
        }

        #endregion Méthode Protected

        #region Commandes

        /// <summary>
        /// False until LoadEntities runs; afterwards true only if that load found a callback.
        /// </summary>
        public bool VisibiliteCommandeAdministrer { get; set; }

        /// <summary>
        /// Commande d'ouverture de l'administration des écrans
        /// </summary>
        public ViewCommand GestionEcranCommand { get { return GetValue(GestionEcranCommandProperty); } }

        /// <summary>
        /// Runs the callback captured on the module instance by its last load.
        /// </summary>
        public static readonly ViewCommandProperty<ParamEcranLookupModule> GestionEcranCommandProperty = new ViewCommandProperty<ParamEcranLookupModule>("GestionEcranCommand", (sender, e) => e.EntityView._commandeAjouter());

        #endregion Commandes
    }
}
