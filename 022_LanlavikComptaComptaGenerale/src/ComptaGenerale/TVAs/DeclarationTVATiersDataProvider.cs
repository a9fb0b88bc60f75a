using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Fournisseur de données métier relatif aux tiers des déclarations de TVA.
    /// </summary>
    public class DeclarationTVATiersDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Description du fournisseur de données courant.
        /// </summary>
        private static BusinessDataProviderDescription<DeclarationTVATiersDataProvider> _description = new BusinessDataProviderDescription<DeclarationTVATiersDataProvider>();

        /// <summary>
        /// Obtient la description du fournisseur de données courant.
        /// </summary>
        public static BusinessDataProviderDescription<DeclarationTVATiersDataProvider> Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Charge la liste des <see cref="DeclarationTVATiers"/> regroupé par la page.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTVAId">L'identifiant de la déclaration de TVA.</param>
        /// <param name="declarationTVACodeId">L'identifiant du code TVA.</param>
        /// <param name="declarationTVASyntheseId">L'identifiant de la synthèse.</param>
        public static BusinessResult<List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersRegroupeParPage(Guid dossierId, Guid declarationTVAId, Guid declarationTVACodeId, Guid declarationTVASyntheseId)
        {
            var operationResult = new BusinessResult<List<DeclarationTVATiers>>();
            // Null asks for the first page; each page returns the key of the next, and a null key
            // ends the loop.
            Guid? suivantKey = null;
            List<DeclarationTVATiers> resultat = new List<DeclarationTVATiers>();
            PaginatedBusinessResult<Guid?, List<DeclarationTVATiers>> operation;
            // All pages are concatenated into one list; a failure on any page stops the loop.
            do
            {
                operation = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeDeclarationTVATiersRegroupeParPage(suivantKey, dossierId, declarationTVAId, declarationTVACodeId, declarationTVASyntheseId);
                if (operation.IsSuccess)
                {
                    resultat.AddRange(operation.Value);
                    suivantKey = operation.NextKey;
                }

                if (!operation.IsSuccess)
                {
                    break;
                }

            } while (operation.NextKey.HasValue);

            // Only the last page's result is merged; a failure there clears everything gathered
            // before, so a partial list is never returned.
            operationResult.Merge(operation);
            if (!operationResult.IsSuccess)
            {
                resultat.Clear();
            }

            if (operationResult.IsSuccess && operation != null)
            {
                operationResult.Value = resultat;
            }

            return operationResult;
        }
    }
}
