using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    using Unite = Entités.Unite;

    /// <summary>
    /// Lookup sur les Unites
    /// </summary>
    public class UniteLookupModule : UICustomLookupModule<UniteLookupModule, Unite, string>
    {
        /// <summary>
        /// Charge la liste des entités
        /// </summary>
        /// <returns>
        /// Les entités chargées.
        /// </returns>
        protected override IEnumerable<Unite> LoadEntities()
        {
            BusinessResult<List<Unite>> bResult = DataProvider.ChargerListeUnite();
            CheckBusinessResult(bResult);

            // A null list is replaced by an empty one so callers always get a list, even after an
            // error.
            if (bResult.Value == null)
                bResult.Value = new List<Unite>();

            return bResult.Value;
        }

        /// <summary>
        /// Obtenir le Data Provider
        /// </summary>
        private UniteDataProvider DataProvider
        {
            get
            {
                return this.InstanceFor<UniteDataProvider>(UniteDataProvider.DataProviderDescription);
            }
        }

        /// <summary>
        /// Résolution de l'entité en fonction de la cle
        /// </summary>
        /// <param name="key">Clé</param>
        /// <returns>Entité résolue</returns>
        protected override Unite KeyToEntity(string key)
        {
            BusinessResult<Unite> resultat = DataProvider.DonneUniteParCode(key);
            CheckBusinessResult(resultat);

            if (resultat.Value == null)
            {
                // A code that is not found still resolves: a placeholder unit is built using the
                // key as code, label and format.
                return new Unite() { Code = key, Libelle = key, Format = key };
            }

            return resultat.Value;
        }

        /// <summary>
        /// Résolution de la cle en fonction de l'entité
        /// </summary>
        /// <param name="entity">Entité à résoudre</param>
        /// <returns>Cle résolue</returns>
        protected override string EntityToKey(Unite entity)
        {
            return entity.Code;
        }

        /// <summary>
        /// Obtient la chaîne à afficher pour un élément.
        /// </summary>
        /// <param name="view">La vue associée au l'élément de la liste.</param>
        protected override string ViewToText(EntityViewBase<Unite> view)
        {
            return view.Entity.Code;
        }

        /// <summary>
        /// Retourne l'entité associée à une valeur non reconnue par exemple on peut implémenter la création dynamique
        /// </summary>
        /// <param name="text">texte du client</param>
        /// <returns>Entité non reconnue</returns>
        protected override Unite UnknownValueToNewEntity(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return new Unite()
            {
                // le code est limité à 10 caractères donc il est tronqué
                Code = text.Length > 10 ? text.Substring(0, 10) : text,
                Format = text,
                Libelle = text
            };
        }
    }
}
