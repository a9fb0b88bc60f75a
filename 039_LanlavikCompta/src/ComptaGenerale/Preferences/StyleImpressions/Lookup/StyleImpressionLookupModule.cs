/*
 * Feeds a lookup of print styles keyed by their code. LoadEntities fills the list from the data
 * provider for the context's dossier, filtered by the parameter's EstStyleDossierUniquement flag,
 * and KeyToEntity resolves a typed code against the current dossier. Both go through the lazily
 * fetched DataProviderStyle and CheckBusinessResult; a failed result gives an empty list or a null
 * entity.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.Lookup
{
    /// <summary>
    /// Module de lookup UI pour <see cref="StyleImpression"/>.
    /// </summary>
    public class StyleImpressionLookupModule : UICustomLookupModule<StyleImpressionLookupModule, StyleImpression, string, StyleImpressionParam>
    {
        /// <summary>
        /// Stays null until the first read of DataProviderStyle, which then caches it.
        /// </summary>
        private StyleImpressionDataProvider _dataProviderStyle;

        /// <summary>
        /// Accès au data provider
        /// </summary>
        public StyleImpressionDataProvider DataProviderStyle
        {
            get
            {
                if(_dataProviderStyle == null)
                {
                    _dataProviderStyle = this.InstanceFor<StyleImpressionDataProvider>(StyleImpressionDataProvider.DefaultDescription);
                }
                return _dataProviderStyle;
            }
        }

        /// <inheritdoc/>
        protected override StyleImpression KeyToEntity(string key)
        {
            // The dossier id comes from the ContextDossierCourant instance here, while
            // LoadEntities reads it from EntreeComptaUIContext.DefaultContext.
            Guid dossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            StyleImpression styleImpression = null;

            BusinessResult<StyleImpression> businessResultStyle = DataProviderStyle.ObtenirStyleParCode(key, dossierId);

            // When the check fails, styleImpression stays null and null is returned.
            if (CheckBusinessResult(businessResultStyle))
            {
                if (businessResultStyle.Value != null)
                {
                    styleImpression = businessResultStyle.Value;
                }
                else
                {
                    // An unmatched code is kept rather than rejected: key "X1" with no stored
                    // style returns a new StyleImpression whose only set field is Code "X1".
                    styleImpression = new StyleImpression();
                    styleImpression.Code = key;
                }
            }

            return styleImpression;
        }

        /// <inheritdoc/>
        protected override IEnumerable<StyleImpression> LoadEntities()
        {
            Guid dossierid = EntreeComptaUIContext.DefaultContext.DossierId;
            List<StyleImpression> listeStyle = new List<StyleImpression>();
             
            BusinessResult<List<StyleImpression>> businessResultStyle = DataProviderStyle.ChargerListeStyle(dossierid, Params.Entity.EstStyleDossierUniquement);

            if (CheckBusinessResult(businessResultStyle))
            {
                // On failure the empty list created above is returned instead.
                listeStyle = businessResultStyle.Value;
            }

            return listeStyle;
        }

        /// <inheritdoc/>
        protected override string EntityToKey(StyleImpression entity)
        {
            // EntityToKey and ViewToText both use Code, so the displayed text equals the key.
            return entity.Code;
        }

        /// <inheritdoc/>
        protected override string ViewToText(EntityViewBase<StyleImpression> view)
        {
            return view.Entity.Code;
        }
    }
}
