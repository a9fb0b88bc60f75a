using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Lookup module pour les type de taux de TVA
    /// </summary>
    public class TypeTauxTVALibellesAutoLookupModule : UICustomLookupModule<TypeTauxTVALibellesAutoLookupModule, TypeTauxTVA, string>
    {
        private TypeTauxTVADataProvider TypeTauxTVADataProvider
        {
            get
            {
                // The provider is fetched again through InstanceFor on every access and is not
                // cached in a field.
                return InstanceFor<TypeTauxTVADataProvider>(TypeTauxTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne le type de taux TVA à partir de la clé
        /// </summary>
        /// <param name="key">la clé</param>
        /// <returns>le type de taux de TVA</returns>
        protected override TypeTauxTVA KeyToEntity(string key)
        {
            // The rate type is looked up by its code, because the code is the key this lookup
            // uses.
            BusinessResult<TypeTauxTVA> typeTauxTVA = TypeTauxTVADataProvider.DonneTypeTauxTVAParCode(key);
            // CheckBusinessResult runs before Value is read, so a failed lookup is handled before
            // any entity is returned.
            CheckBusinessResult(typeTauxTVA);
            return typeTauxTVA.Value;
        }

        /// <summary>
        /// Permet d'alimenter la liste des types de taux de TVA une fois que celle-ci est demandée
        /// </summary>
        protected override IEnumerable<TypeTauxTVA> LoadEntities()
        {
            var listeTypeTauxTva = TypeTauxTVADataProvider.ChargerListeTypeTauxTVA();

            CheckBusinessResult(listeTypeTauxTva);

            // A null list becomes an empty list, so callers always get an enumerable and never
            // null.
            if (listeTypeTauxTva.Value == null)
            {
                listeTypeTauxTva.Value = new List<TypeTauxTVA>();
            }
            return listeTypeTauxTva.Value;
        }

        /// <summary>
        /// Le code est la clé du type de taux de TVA
        /// </summary>
        protected override string EntityToKey(TypeTauxTVA entity)
        {
            return entity.Code;
        }

        /// <summary>
        /// Le libelle est la correspondance textuelle associée à la clé
        /// </summary>
        protected override string ViewToText(EntityViewBase<TypeTauxTVA> view)
        {
            string typeTauxTVA = view.Entity.Libelle;


            // The date is taken once, so every rate in the list is compared against the same day.
            DateTime dateAujourdhui = DateTime.Today;

            if (view.Entity.ListeValeurTauxTVA != null && view.Entity.ListeValeurTauxTVA.Count > 0)
            {
                // The first rate whose official period contains today is used. A missing start or
                // end date leaves that side of the period open. For a rate starting 01/01 with no
                // end date, any day from 01/01 on matches.
                ValeurTauxTVA tauxTVA = view.Entity.ListeValeurTauxTVA.Find(
                    taux => (!taux.DateDebutOfficielle.HasValue || DateHelper.IsLessThanOrEqualTo(taux.DateDebutOfficielle.Value, dateAujourdhui, DateComparisonType.DateOnly)) && (!taux.DateFinOfficielle.HasValue || DateHelper.IsGreaterThanOrEqualTo(taux.DateFinOfficielle.Value, dateAujourdhui, DateComparisonType.DateOnly)));
                // If no rate is in force today, only the label is shown, with no percentage.
                if (tauxTVA != null)
                {
                    // Permet la séparation du type de taux TVA et du taux en cours 
                    // Exemple : Cette séparation donne (pour un type de taux et un taux en cours) 'test - 12%' 
                    typeTauxTVA += String.Format(CultureInfo.CurrentCulture, " - {0}%", tauxTVA.Taux.ToStringMontantFormate());
                }
            }

            return typeTauxTVA;
        }
    }
}
