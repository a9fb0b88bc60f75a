/*
 * Builds a lookup list of VAT codes for the company file named in Params, keyed by Guid and shown
 * by code. LoadEntities loads every VAT code of that file, overrides the operation type of the
 * code being edited with the one in Params, and refreshes its reverse-charge flag from the
 * operation-type provider. The list is then passed through
 * ParametrageTVARules.FiltrerListeTVAAutoLiquidation. KeyToEntity and EntityToKey convert between
 * Id and entity, ViewToText shows Code, and typed text can become a new unsaved TVA when Params
 * allows unknown codes.
 */
#region Usings

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Codes TVA auto-liquidés
    /// </summary>
    public class CodeTVAAutoLiquidationLookupModule : UICustomLookupModule<CodeTVAAutoLiquidationLookupModule, TVA, Guid, CodeTVAAutoLiquidationLookupParams>
    {
        #region Properties

        /// <summary>
        /// Resolved through InstanceFor on each access; supplies the file's VAT codes and
        /// single-code loads.
        /// </summary>
        protected TVADataProvider TVADataProvider => InstanceFor<TVADataProvider>(TVADataProvider.Description);

        /// <summary>
        /// Resolves operation types by code so their reverse-charge flag can be read.
        /// </summary>
        protected TypeOperationTVADataProvider TypeOperationTVAProvider => InstanceFor<TypeOperationTVADataProvider>(TypeOperationTVADataProvider.Description);
        #endregion

        #region Modules

        /// <summary>
        /// Les entités attendues dans la liste
        /// </summary>
        protected override IEnumerable<TVA> LoadEntities()
        {
            // Appel du service pour récupérer toutes les TVA de l'entreprise ouverte
            var chargerTVAEntsepriseResult = TVADataProvider.ChargerTVAEntreprise(null, Params.Entity.DossierId);
            // After the check, a failed result falls through to an empty list rather than null.
            this.CheckBusinessResult(chargerTVAEntsepriseResult);
            if (chargerTVAEntsepriseResult.IsSuccess)
            {
                if(chargerTVAEntsepriseResult.Value != null)
                {
                    // Matches on both file and Id, so only the code being edited, if it is in the
                    // list, gets the operation type from Params.
                    var codeTva = chargerTVAEntsepriseResult.Value.Find(v => GuidHelper.IsEqual(v.DossierId, Params.Entity.DossierId) && GuidHelper.IsEqual(v.Id, Params.Entity.TVAId));
                    if(codeTva != null)
                    {
                        if (codeTva.TypeOperationTVA == null)
                        {
                            // A code without an operation type gets an empty one so that Code can
                            // be assigned below.
                            codeTva.TypeOperationTVA = new TypeOperationTVA();
                        }
                        codeTva.TypeOperationTVA.Code = Params.Entity.CodeTypeOperationTVA;
                        // The operation type is set from the params before filtering, so the
                        // reverse-charge flag reflects the code being edited rather than the
                        // stored one. The flag is only updated when the lookup succeeds with a value.
                        var typeOperationResult = TypeOperationTVAProvider.DonneTypeOperationTVAParCode(codeTva.TypeOperationTVA.Code);
                        // On a failed or empty lookup the flag keeps its current value, for
                        // example the default of a freshly created TypeOperationTVA.
                        if (typeOperationResult.IsSuccess && typeOperationResult.Value != null)
                        {
                            codeTva.TypeOperationTVA.EstTvaAutoLiquidation = typeOperationResult.Value.EstTvaAutoLiquidation;
                        }
                        // Puts the edited entry back at the index found with the same predicate as
                        // Find, so that index exists.
                        chargerTVAEntsepriseResult.Value.Replace(chargerTVAEntsepriseResult.Value.FindIndex(v => GuidHelper.IsEqual(v.DossierId, Params.Entity.DossierId) && GuidHelper.IsEqual(v.Id, Params.Entity.TVAId)), codeTva);
                    }
                    // Filtering runs after the edit, so the edited code is judged by its operation
                    // type from Params.
                    chargerTVAEntsepriseResult.Value = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVARules.FiltrerListeTVAAutoLiquidation(chargerTVAEntsepriseResult.Value);
                    return chargerTVAEntsepriseResult.Value;
                }
                else
                {
                    // A successful call that returns no value also yields an empty list.
                    chargerTVAEntsepriseResult.Value = new List<TVA>();
                    return chargerTVAEntsepriseResult.Value;
                }
            }
            else
            {
                chargerTVAEntsepriseResult.Value = new List<TVA>();
                return chargerTVAEntsepriseResult.Value;
            }
        }

        /// <summary>
        /// Tester si la valeur inconnue rentrée ERT bien une TVA
        /// </summary>
        protected override TVA UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
        {
            TVA tva = null;
            // Empty text, or unknown codes not allowed, returns null. DateDebut and DateFin are
            // read with .Value here, so they must be set when unknown codes are allowed.
            if (!string.IsNullOrEmpty(text) && Params.Entity.AutoriseCodeTVAInexistant)
            {
                tva = InitialiserTVA(Params.Entity.DossierId, Params.Entity.DateDebut.Value, Params.Entity.DateFin.Value, text);
            }
            
            return tva;
        }

        /// <summary>
        /// Builds a TVA with a fresh Guid; nothing is saved here.
        /// </summary>
        protected static TVA InitialiserTVA(Guid dossierId, DateTime? dateDebut, DateTime? dateFin, string codeTVA)
        {
            return new TVA
            {
                Id = Guid.NewGuid(),
                DossierId = dossierId,
                DateDebut = dateDebut,
                DateFin = dateFin,
                Code = codeTVA
            };
        }

        /// <summary>
        /// Objenir une TVA à partir d'une clé
        /// </summary>
        protected override TVA KeyToEntity(Guid key)
        {
            // Loads one code by file and key; a failed result yields null after the check.
            var chargerTVAResult = TVADataProvider.ChargerTVA(Params.Entity.DossierId, key);
            this.CheckBusinessResult(chargerTVAResult);
            if (chargerTVAResult.IsSuccess)
            {
                return chargerTVAResult.Value;
            }

            return null;
        }

        /// <summary>
        /// Objenir une clé à partir d'une TVA
        /// </summary>
        protected override Guid EntityToKey(TVA entity)
        {
            // Id is the key that KeyToEntity loads from.
            return entity.Id;
        }

        /// <summary>
        /// Afficher la TVA dans le formatage
        /// </summary>
        protected override string ViewToText(EntityViewBase<TVA> view)
        {
            // Shows the bare Code, the same kind of text UnknownValueToNewEntity turns into a new
            // code.
            return view.Entity.Code;
        }
        #endregion
    }
}
