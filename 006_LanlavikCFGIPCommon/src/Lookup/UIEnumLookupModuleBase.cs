using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.Common.Lookup
{
    /// <summary>
    /// Classe permettant de définir un module de recherche basé sur une énumération Lanlavik.
    /// </summary>
    /// <typeparam name="TEnum">Enumération Lanlavik à rendre accessible au travers des modules de recherche.</typeparam>
    public class UIEnumLookupModuleBase<TEnum> : UICustomLookupModule<UIEnumLookupModuleBase<TEnum>, EnumEntity, int>
    {
        /// <summary>
        /// Convertie la clé en instance d'entité lookup.
        /// </summary>
        /// <param name="key">Clé d'identifiant à convertir en instance d'entité lookup.</param>
        /// <returns>Instance d'entité lookup correspondante à la clé recherchée.</returns>
        protected override EnumEntity KeyToEntity(int key)
        {
            // Stays null when no enum value matches the key, and callers get null back.
            EnumEntity value = null;
            var values = EnumRules.LoadValues<TEnum>();
            foreach (var item in values)
            {
                // Matching uses the numeric value, so if two members share a number, the first one
                // listed wins.
                var valueKey = EnumHelper.GetNumericValue(item);
                if (valueKey == key)
                {
                    // The entity reuses the requested key, which equals the item's numeric value
                    // here.
                    value = CreateEntity(key, item);
                    break;
                }
            }

            return value;
        }

        /// <summary>
        /// Créé une seule instance d'entité lookup avec une clé et un élément.
        /// </summary>
        /// <param name="key">Clé d'identifiant à définir pour l'instance.</param>
        /// <param name="item">Elément à définir pour l'instance.</param>
        /// <returns>Instance d'entité lookup nouvellement créée.</returns>
        private static EnumEntity CreateEntity(int key, TEnum item)
        {
            // The label comes from the resource string, so it changes with the resource language,
            // not with the member name.
            return new EnumEntity { Id = key, Libelle = EnumHelper.GetResourceString(item) };
        }

        /// <summary>
        /// Créé une seule instance d'entité lookup en provenance d'un élément à lié.
        /// </summary>
        /// <param name="item">Elément à définir pour l'instance.</param>
        /// <returns>Instance d'entité lookup nouvellement créée.</returns>
        private static EnumEntity CreateEntity(TEnum item)
        {
            return CreateEntity(EnumHelper.GetNumericValue(item), item);
        }

        /// <summary>
        /// Texte affiché pour une valeur : son libellé.
        /// </summary>
        /// <param name="view">Vue de l'entité lookup.</param>
        /// <returns>Libellé de la valeur.</returns>
        protected override string ViewToText(Lanlavik.Windows.Data.EntityViewBase<EnumEntity> view)
        {
            return view.Entity.Libelle;
        }

        /// <summary>
        /// Charge les instances d'entités lookup correspondantes à un set d'éléments à lié.
        /// </summary>
        /// <returns>Ensemble d'instances d'entité nouvellement chargées.</returns>
        protected sealed override IEnumerable<EnumEntity> LoadEntities()
        {
            // A new list is built on each call, and every enum value returned by LoadValues
            // becomes one entity.
            var entities = new List<EnumEntity>();
            var values = EnumRules.LoadValues<TEnum>();
            foreach (var item in values)
            {
                entities.Add(CreateEntity(item));
            }

            return entities;
        }
    }
}
