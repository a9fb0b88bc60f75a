/*
 * Lookup for bank-statement operation types, keyed and displayed by their Code. Entities come from
 * TypeOperationDataProvider and may be limited to the statement formats listed in the params. A
 * key or typed text that matches nothing still yields a TypeOperation whose Code and Libelle are
 * both that text.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup module pour le type TypeOperation
    /// </summary>
    public class TypeOperationLookupModule : Lanlavik.Windows.Lookups.UICustomLookupModule<TypeOperationLookupModule,TypeOperation, string, TypeOperationLookupParam>
    {

        protected override string ViewToText(Lanlavik.Windows.Data.EntityViewBase<TypeOperation> view)
        {
            return view.Entity.Code;
        }

        /// <inheritdoc />
        protected override string EntityToKey(TypeOperation entity)
        {
            return entity.Code;
        }

        protected override TypeOperation UnknownValueToNewEntity(string text)
        {
            // The label copies the code because the typed text is the only information available.
            return new TypeOperation() { Code = text, Libelle = text };
        }

        protected override TypeOperation KeyToEntity(string key)
        {
            TypeOperation trouve = null;
            var result = InstanceFor<TypeOperationDataProvider>(TypeOperationDataProvider.Description).ObtientTypeOperation(key);
            // A failed call and a successful call with a null value both reach the placeholder
            // branch, so this method never returns null.
            if (CheckBusinessResult(result) && result.Value != null)
            {
                trouve = result.Value;
            }
            else
            {
                //Creation d'un TypeOperation bidon en le renseignant avec juste le code
                trouve = new TypeOperation() { Code = key, Libelle = key };
            }
            return trouve;
        }

        protected override IEnumerable<TypeOperation> LoadEntities()
        {
            var result = InstanceFor<TypeOperationDataProvider>(TypeOperationDataProvider.Description).ObtientListeTypesOperation();
            CheckBusinessResult(result);
            if (result.IsSuccess)
            {
                // If there are no params, no entity, or a null or empty format list, no filtering
                // is done and every loaded type is returned.
                if (Params == null || Params.Entity == null || Params.Entity.ListeTypeFormat == null || Params.Entity.ListeTypeFormat.Count == 0)
                    return result.Value;
                // Types without a FormatReleveBancaireId are dropped. The id is cast to
                // TypeFormatReleveBancaire for the comparison, so an id of 2 is kept only if the
                // format with value 2 is in ListeTypeFormat.
                return result.Value.FindAll(x => x.FormatReleveBancaireId.HasValue == true && Params.Entity.ListeTypeFormat.Contains( (RelevesBancaires.TypeFormatReleveBancaire) x.FormatReleveBancaireId.Value)); 
            }
            // On failure an empty list is returned after CheckBusinessResult has handled the
            // result.
            return new List<TypeOperation>();
        }
    }
}
