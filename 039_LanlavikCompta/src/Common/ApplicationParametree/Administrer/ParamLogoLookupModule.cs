/*
 * Backs a logo picker. It loads every logo, or a single logo by its Guid, through
 * ParamLogoDataProvider, and checks each provider result with CheckBusinessResult before reading
 * its value. Each logo maps to its Id as the key and to its content's name as display text. It
 * also exposes a command that runs an administration action carried by the lookup's parameter
 * entity.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamLogoLookupModule : UICustomLookupModule<ParamLogoLookupModule, ParamLogo, Guid, ParamLookupParamLogo>
    {

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="key"><inheritdoc/></param>
        /// <returns><inheritdoc/></returns>
        protected override ParamLogo KeyToEntity(Guid key)
        {
            ParamLogoDataProvider objetMetierProvider = this.InstanceFor<ParamLogoDataProvider>(ParamLogoDataProvider.DataProviderDescription);
            // The value is read only after CheckBusinessResult has seen the result, so a failed
            // lookup is dealt with there before res.Value is returned.
            BusinessResult<ParamLogo> res = objetMetierProvider.ObtenirParamLogo(key, null);
            this.CheckBusinessResult(res);
            return res.Value;

        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <returns><inheritdoc/></returns>
        protected override IEnumerable<ParamLogo> LoadEntities()
        {
            ParamLogoDataProvider factory = this.InstanceFor<ParamLogoDataProvider>(ParamLogoDataProvider.DataProviderDescription);
            BusinessResult<List<ParamLogo>> res = factory.ObtenirListeParamLogo(null);
            this.CheckBusinessResult(res);
            return res.Value;

        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="entity"><inheritdoc/></param>
        /// <returns><inheritdoc/></returns>
        protected override Guid EntityToKey(ParamLogo entity)
        {
            // A null entity maps to Guid.Empty rather than throwing.
            return entity != null ? entity.Id : Guid.Empty;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="view"><inheritdoc/></param>
        /// <returns><inheritdoc/></returns>
        protected override string ViewToText(Lanlavik.Windows.Data.EntityViewBase<ParamLogo> view)
        {
            // The view, its entity and the entity's Contenu are each null-checked, so a logo
            // without content shows as an empty string.
            if (view != null && view.Entity != null && view.Entity.Contenu != null)
                return view.Entity.Contenu.Nom;
           else
              return string.Empty;
        }

        #region GestionLogo

        public ViewCommand GestionLogoCommand
        {
            get { return this.GetValue(GestionLogoCommandProperty); }
        }

        /// <summary>
        /// The static property ties the GestionLogoCommand name to its execute handler, and the
        /// instance getter reads the command back through it.
        /// </summary>
        public static readonly ViewCommandProperty<ParamLogoLookupModule> GestionLogoCommandProperty = new ViewCommandProperty<ParamLogoLookupModule>("GestionLogoCommand", GestionLogoCommandProperty_Execute);

        private static void GestionLogoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamLogoLookupModule> e)
        {
          // The action comes from the lookup's parameter entity, and when it is not set, running
          // the command does nothing.
          if ( e.EntityView.Params.Entity.ActionOuvrirAdministrationLogo != null)
              e.EntityView.Params.Entity.ActionOuvrirAdministrationLogo();
        }
        #endregion
    }
}
