/*
 * Provides a lookup over PreferenceJoker entities keyed by their string code, served by a
 * JokerPreferenceDataProvider that InstanceFor returns for that provider's description. Resolving
 * a key throws on a failing business result and builds a placeholder entity when the provider
 * finds nothing. Loading the list first copies the rubrique id from the lookup parameters into the
 * provider, then asks the provider for that rubrique's jokers.
 */
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;

namespace Lanlavik.Compta.ComptaGenerale.Common.Lookups
{
    public class JokerPreferenceLookupModule 
        : UICustomLookupModule<JokerPreferenceLookupModule, PreferenceJoker, string, JokerPreferenceParametre>
    {
        #region Propriétés
        private JokerPreferenceDataProvider DataProvider
        {
            get
            {
                return this.InstanceFor<JokerPreferenceDataProvider>(JokerPreferenceDataProvider.Description);
            }
        }
        #endregion

        #region Redefinitions
        // Récupération de la référence en cache de l'entité associée à la clé
        protected override PreferenceJoker KeyToEntity(string key)
        {
            BusinessResult result;
            PreferenceJoker preferenceJoker = DataProvider.KeyToEntity(key, out result);

            ThrowBusinessResult(result);
            // An unknown code still yields an entity carrying only that code, so the key the user
            // typed keeps being shown instead of a null.
            if (preferenceJoker == null)
            {
                preferenceJoker = new PreferenceJoker();
                preferenceJoker.Code = key;
            }
            return preferenceJoker;
        }

        protected override IEnumerable<PreferenceJoker> LoadEntities()
        {
            BusinessResult<IEnumerable<PreferenceJoker>> overrideResult = new BusinessResult<IEnumerable<PreferenceJoker>>();
            IEnumerable<PreferenceJoker> overrideListempty = null;
            // The provider keeps the rubrique id as state, so it has to be set here before
            // ChargerListeJokerPourUneRubrique, which reads it.
            DataProvider.IdRubrique = Params.Entity.IdRubrique;
            overrideResult = DataProvider.ChargerListeJokerPourUneRubrique();
            // A failing result or a null value makes this return null, with no exception, unlike
            // KeyToEntity.
            if (CheckBusinessResult(overrideResult))
            {
                if (overrideResult.Value != null)
                {
                    overrideListempty = overrideResult.Value;
                }
            }
            return overrideListempty;
        }
        #endregion
    }
}
