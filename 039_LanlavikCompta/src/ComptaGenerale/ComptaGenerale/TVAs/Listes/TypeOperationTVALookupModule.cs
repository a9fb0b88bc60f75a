using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Paramètres pouvant être alimentés dans le lookup des opérations de TVA.
    /// </summary>
    public class TypeOperationTVALookupParams
    {
        /// <summary>
        /// Code de TVA à gérer dans la lookup
        /// </summary>
        public String TypeCodeTVA { get; set; }

        /// <summary>
        /// Date de derniere déclaration cloturée
        /// </summary>
        public DateTime? DateDerniereDeclarationTVACloturee { get; set; }

        /// <summary>
        /// Date de derniere déclaration (à cloturée ou pas)
        /// </summary>
        public DateTime? DateDerniereDeclarationTVA { get; set; }

        /// <summary>
        /// Date Entrée dossier
        /// </summary>
        public DateTime? DateEntreeApplication { get; set; }
    }

    /// <summary>
    /// Lookup du type d'opération de TVA
    /// </summary>
    public class TypeOperationTVALookupModule : Lanlavik.Windows.Lookups.UICustomLookupModule<TypeOperationTVALookupModule, TypeOperationTVA, String, TypeOperationTVALookupParams>
    {
        /// <summary>
        /// Charge les données à afficher dans le lookup de Type Opération TVA, module dédié au comportement du lookup
        /// </summary>
        protected override IEnumerable<TypeOperationTVA> LoadEntities()
        {
            // The empty result created here is replaced by the provider call on the next line.
            BusinessResult<List<TypeOperationTVA>> result = new BusinessResult<List<TypeOperationTVA>>();
            result = this.DataProvider.ChargerListeTypeOperationTVA();
            this.CheckBusinessResult(result);

            if (result.IsSuccess)
            {
                if (!String.IsNullOrEmpty(this.Params.Entity.TypeCodeTVA))
                {
                    // The operation natures are needed to match operation types to the VAT code
                    // type; if they fail to load the list is left unfiltered by type.
                    BusinessResult<List<NatureOperationTVA>> resultNature = this.InstanceFor(NatureOperationTVADataProvider.DataProviderDescription).ChargerListeNatureOperationTVA();
                    if (this.CheckBusinessResult(resultNature))
                    {
                        result.Value = ParametrageTVARules.FiltrerListeNatureOperationSelonTypeDeTVA(result.Value, resultNature.Value, this.Params.Entity.TypeCodeTVA);
                    }
                }

                // Only one date filter applies, in this order of priority: last closed
                // declaration, then last declaration, then file entry date.
                if (this.Params.Entity.DateDerniereDeclarationTVACloturee.HasValue)
                {
                    // Strictly after the closed declaration: a type ending on that date is
                    // excluded, as nothing can be declared after it.
                    result.Value = result.Value
                            .Where(x => !x.DateFinValidite.HasValue
                             || DateHelper.IsGreaterThan(x.DateFinValidite.Value, this.Params.Entity.DateDerniereDeclarationTVACloturee.Value)).ToList();
                }
                else if (this.Params.Entity.DateDerniereDeclarationTVA.HasValue)
                {
                    // Here a type ending on the declaration date itself is kept, since that
                    // declaration may still be open.
                    result.Value = result.Value
                            .Where(x => !x.DateFinValidite.HasValue
                                || DateHelper.IsGreaterThanOrEqualTo(x.DateFinValidite.Value, this.Params.Entity.DateDerniereDeclarationTVA.Value)).ToList();
                }
                else if (this.Params.Entity.DateEntreeApplication.HasValue)
                {
                    // Six-month margin before entry: with entry on 15 March 2021, types ending
                    // after 15 September 2020 are kept. The time part is dropped first.
                    result.Value = result.Value
                            .Where(x => !x.DateFinValidite.HasValue
                                || DateHelper.IsGreaterThan(x.DateFinValidite.Value, this.Params.Entity.DateEntreeApplication.Value.Date.AddMonths(-6))).ToList();
                }
            }

            // Never returns null, even after a failed load.
            if (result.Value == null)
            {
                result.Value = new List<TypeOperationTVA>();
            }

            return result.Value;
        }

        /// <summary>
        /// Permet d'instancier le DataProvider utilisé dans la classe
        /// </summary>
        TypeOperationTVADataProvider DataProvider
        {
            get
            {
                return this.InstanceFor(TypeOperationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// Défini la technique utilisée pour charger un objet vis-à-vis de sa clé
        /// </summary>
        protected override TypeOperationTVA KeyToEntity(String key)
        {
            BusinessResult<TypeOperationTVA> result = this.DataProvider.DonneTypeOperationTVAParCode(key);
            this.CheckBusinessResult(result);

            // Null when the code is unknown or the load failed.
            return result.Value;
        }

        /// <summary>
        /// Défini la technique utilisée pour déterminer la clé d'un objet
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        protected override String EntityToKey(TypeOperationTVA entity)
        {
            return entity.Code;
        }

        /// <summary>
        /// Redéfinition de la visibilité du libellé dans le UIControl 
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText(EntityViewBase<TypeOperationTVA> view)
        {
            return view.Entity.Libelle;
        }
    }
}
