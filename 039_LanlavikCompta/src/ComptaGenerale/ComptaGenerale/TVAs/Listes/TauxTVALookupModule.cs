/*
 * Lookup over the rate values of one VAT record, keyed by a nullable decimal rate. LoadEntities
 * and KeyToEntity each load the VAT record by Params.Entity.DossierId and TVAId, then keep rate
 * values whose official validity overlaps the DateDebut to DateFin window. Typed text that
 * TVARules can parse becomes a new rate value, and KeyToEntity wraps a key it cannot find, so a
 * rate outside the list can still be held and shown. ViewToText turns the rate back into display
 * text.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EntityObjectDescription = Lanlavik.ComponentModel.IObjectDescription<ComptaGenerale.TVAs.Parametrages.TVADataProvider>;
    using BusinessResult = Lanlavik.Data.BusinessResult; 
    using BusinessResult_TVAEntity = Lanlavik.Data.BusinessResult<ComptaGenerale.TVAs.Parametrages.TVA>; 
    using BusinessResult_Decimal = Lanlavik.Data.BusinessResult<decimal?>; 
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using ComptaGenerale.TVAs.Parametrages;

    /// <summary>
    /// Module du SearchControl de lookup sur les valeurs du taux TVA
    /// </summary>
    public class TauxTVALookupModule
        : Lanlavik.Windows.Lookups.UICustomLookupModule<TauxTVALookupModule, ValeurTauxTVA, decimal?, TauxTVALookupParams>
    {

        #region PROPRIETES

        public TVADataProvider TVADataProvider
        {
            // Resolved through InstanceFor on every access; nothing here caches the provider.
            get { return this.InstanceFor<TVADataProvider>(TVADataProvider.Description); }
        }

        #endregion PROPRIETES

        #region PROPRIETES ABSTRAITES OVERRIDEES

        /// <summary>
        /// Charge la collection 
        /// </summary>
        protected override IEnumerable<ValeurTauxTVA> LoadEntities()
        {
            // Returned empty when the load fails its check or when the VAT record, its rate type
            // or that type's value list is null.
            List<ValeurTauxTVA> listValeur = new List<ValeurTauxTVA>();

            BusinessResult_TVAEntity resultTVA = this.TVADataProvider.ChargerTVA(this.Params.Entity.DossierId, this.Params.Entity.TVAId);

            if (this.CheckBusinessResult(resultTVA) && resultTVA.Value != null && resultTVA.Value.TypeTauxTVA != null && resultTVA.Value.TypeTauxTVA.ListeValeurTauxTVA != null)
            {
                // A value is kept unless it ended before DateDebut or starts after DateFin,
                // comparing dates only; a missing bound on either side passes. Example: with a
                // 2014 window, a value ending 2013-12-31 is dropped, and one starting 2014-06-01
                // with no end is kept. The result is ordered highest rate first.
                listValeur = resultTVA.Value.TypeTauxTVA.ListeValeurTauxTVA.Where(v => (!this.Params.Entity.DateDebut.HasValue
                                                                                    || !v.DateFinOfficielle.HasValue || v.DateFinOfficielle.IsGreaterThanOrEqualTo(this.Params.Entity.DateDebut, DateComparisonType.DateOnly))
                                                                                    && (!this.Params.Entity.DateFin.HasValue
                                                                                        || !v.DateDebutOfficielle.HasValue || v.DateDebutOfficielle.IsLessThanOrEqualTo(this.Params.Entity.DateFin, DateComparisonType.DateOnly))).OrderByDescending(v => v.Taux).ToList();
            }
            return listValeur;
        }

        /// <summary>
        /// Vérifie si le text correspond à une valeur que l'on peut transformer en valeur taux
        /// </summary>
        protected override ValeurTauxTVA UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
        {
            // When parsing fails its check, null is returned and no entity is created from the
            // text.
            BusinessResult_Decimal resultTaux = TVARules.TexteVersTauxTVA(text);

            if (this.CheckBusinessResult(resultTaux))
            {
                // The new value carries only the rate, with no official dates.
                return new ValeurTauxTVA() { Taux = resultTaux.Value };
            }

            return null;
        }

        /// <summary>
        /// Convertit une clé en un entité  
        /// </summary>
        protected override ValeurTauxTVA KeyToEntity(decimal? key)
        {
            ValeurTauxTVA valeurTaux = null;
            // The VAT record is loaded again on each call; nothing is shared with LoadEntities.
            BusinessResult_TVAEntity resultTVA = this.TVADataProvider.ChargerTVA(this.Params.Entity.DossierId, this.Params.Entity.TVAId);

            if (this.CheckBusinessResult(resultTVA) && resultTVA.Value != null && resultTVA.Value.TypeTauxTVA != null && resultTVA.Value.TypeTauxTVA.ListeValeurTauxTVA != null)
            {
                valeurTaux = resultTVA.Value.TypeTauxTVA.ListeValeurTauxTVA.Where(v =>
                                        {
                                            // Same date window as LoadEntities plus rate equality;
                                            // with lifted equality a null key matches a value
                                            // whose rate is null. The first match in the stored
                                            // order is taken, since this list is not sorted.
                                            return v.Taux == key
                                                   && (!this.Params.Entity.DateDebut.HasValue
                                                                                                || !v.DateFinOfficielle.HasValue || v.DateFinOfficielle.IsGreaterThanOrEqualTo(this.Params.Entity.DateDebut, DateComparisonType.DateOnly))
                                                                                                && (!this.Params.Entity.DateFin.HasValue
                                                                                                    || !v.DateDebutOfficielle.HasValue || v.DateDebutOfficielle.IsLessThanOrEqualTo(this.Params.Entity.DateFin, DateComparisonType.DateOnly));

                                        }).FirstOrDefault();
            }

            // Fallback for a key that is absent or outside the window: a key of 7.5 with no match
            // yields a value holding rate 7.5 and no dates, so this method never returns null.
            if (valeurTaux == null)
            {
                valeurTaux = new ValeurTauxTVA() { Taux = key };
            }

            return valeurTaux;
        }

        /// <summary>
        /// Convertit l'entité en clé.
        /// </summary>
        protected override decimal? EntityToKey(ValeurTauxTVA entity)
        {
            // The key may be null when the entity has no rate, which matches the null DefaultKey.
            return entity.Taux;
        }

        /// <summary>
        /// convertit une vue en texte
        /// </summary>
        protected override string ViewToText(EntityViewBase<ValeurTauxTVA> view)
        {
            // A view with no rate gets null text; otherwise the rate is formatted by
            // ToStringTauxFormate with argument 2.
            if (view.Entity.Taux.HasValue)
                return view.Entity.Taux.Value.ToStringTauxFormate(2);

            return null;
        }

        /// <summary>
        /// Valeur par défaut de la clé.
        /// </summary>
        protected sealed override object DefaultKey
        {
            // Null, so a lookup with no chosen value holds no rate.
            get { return null; }
        }

        #endregion PROPRIETES ABSTRAITES OVERRIDEES
    
    }

    /// <summary>
    /// Paramètres de la lookup taux de TVA
    /// </summary>
    public class TauxTVALookupParams
    {

        /// <summary>
        /// Together with TVAId, identifies the VAT record both loading methods read.
        /// </summary>
        public System.Guid DossierId { get; set; }

        public System.Guid TVAId { get; set; }

        #region PROPRIETE DateDebut

        /// <summary>
        /// Null means the date filters have no lower bound.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public System.DateTime? DateDebut { get; set; }

        #endregion PROPRIETE DateDebut

        #region PROPRIETE DateFin

        /// <summary>
        /// Null means the date filters have no upper bound.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public System.DateTime? DateFin { get; set; }

        #endregion PROPRIETE DateFin
    }

}
