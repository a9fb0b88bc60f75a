using System;
using System.Collections.Generic;
using Lanlavik;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Paramètres pouvant être alimentés dans le lookup des type de taux de TVA.
    /// </summary>
    public class TypeTauxTVALookupParams
    {
        /// <summary>
        /// Code territoire TVA
        /// </summary>
        public String CodeTerritoireTVA { get; set; }

        /// <summary>
        /// Contexte de validité
        /// </summary>
        public DateTime? DateFinValiditeTVA { get; set; }

        /// <summary>
        /// Debut du premier exercice ouvert
        /// </summary>
        public DateTime? DateDebutPremierExerciceOuvert { get; set; }
    }

    /// <summary>
    /// Lookup du type de taux de TVA
    /// </summary>
    public class TypeTauxTVALookupModule : Lanlavik.Windows.Lookups.UICustomLookupModule<TypeTauxTVALookupModule, TypeTauxTVA, String, TypeTauxTVALookupParams>
    {
        /// <summary>
        /// Charge les données à afficher dans le lookup de Type Taux TVA, module dédié au comportement du lookup
        /// </summary>
        protected override IEnumerable<TypeTauxTVA> LoadEntities()
        {
            // The full list is loaded and then narrowed in memory; each filter below applies only
            // when its parameter is set.
            BusinessResult<List<TypeTauxTVA>> result = this.DataProvider.ChargerListeTypeTauxTVA();
            this.CheckBusinessResult(result);

            if (result.IsSuccess)
            {
                // An empty or null territory code leaves the list unfiltered.
                if (!String.IsNullOrEmpty(this.Params.Entity.CodeTerritoireTVA))
                {
                    result.Value = ParametrageTVARules.FiltrerListeTypeTauxTVASelonTerritoire(result.Value, this.Params.Entity.CodeTerritoireTVA);
                }

                // Expiry filtering only happens when the first open financial year is known; a
                // validity date alone has no effect.
                if (this.Params.Entity.DateDebutPremierExerciceOuvert.HasValue)
                {
                    if (this.Params.Entity.DateFinValiditeTVA.HasValue)
                    {
                        // Keeps rates with no end date or ending on or after the validity date, so
                        // a rate ending exactly on that day stays selectable.
                        result.Value = result.Value
                                    .Where(x => !x.DateFinValidite.HasValue
                                        || DateHelper.IsGreaterThanOrEqualTo(x.DateFinValidite.Value, this.Params.Entity.DateFinValiditeTVA.Value))
                                    .ToList();
                    }
                    else
                    {
                        // Without a validity date, the start of the first open year is the cutoff
                        // instead.
                        result.Value = result.Value
                                    .Where(x => !x.DateFinValidite.HasValue
                                        || DateHelper.IsGreaterThanOrEqualTo(x.DateFinValidite.Value, this.Params.Entity.DateDebutPremierExerciceOuvert.Value))
                                    .ToList();
                    }
                }
            }

            // Never returns null, even after a failed load, so the lookup always gets a list to
            // bind.
            if (result.Value == null)
            {
                result.Value = new List<TypeTauxTVA>();
            }

            return result.Value;
        }

        /// <summary>
        /// Permet d'instancier le DataProvider utilisé dans la classe
        /// </summary>
        TypeTauxTVADataProvider DataProvider
        {
            get
            {
                return this.InstanceFor(TypeTauxTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Défini la technique utilisée pour charger un objet vis-à-vis de sa clé
        /// </summary>
        protected override TypeTauxTVA KeyToEntity(String key)
        {
            BusinessResult<TypeTauxTVA> result = this.DataProvider.DonneTypeTauxTVAParCode(key);
            this.CheckBusinessResult(result);

            // Null when the code is unknown or the load failed.
            return result.Value;
        }

        /// <summary>
        /// Défini la technique utilisée pour déterminer la clé d'un objet
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        protected override String EntityToKey(TypeTauxTVA entity)
        {
            return entity.Code;
        }

        /// <summary>
        /// Redéfinition de la visibilité du libellé dans le UIControl 
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText(EntityViewBase<TypeTauxTVA> view)
        {
            // The label, not the code, is shown as the text of the selected value.
            return view.Entity.Libelle;
        }
    }
}
