/*
 * Resolves a perimeter by identifier. When the id matches the folder perimeter held by the
 * application context, the answer comes from there; otherwise the VuePerimetreDataProvider is
 * asked.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class UIVuePerimetreRules
    {
        /// <summary>
        /// Permet d'obtenir un périmètre par son identifiant.
        /// </summary>
        /// <param name="perimetreId">L'identifiant du périmètre.</param>
        /// <param name="provider">Le fournisseur d'objet.</param>
        /// <returns>Un résultat métier de périmètre.</returns>
        public static BusinessResult<VuePerimetre> ObtenirPerimetre(Guid perimetreId, IObjectProvider provider)
        {
            var result = new BusinessResult<VuePerimetre>();

            if (GuidHelper.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreDossier?.Id, perimetreId))
            {
                // The context's perimeter is returned directly, so no provider call is made for
                // the folder perimeter.
                result.Value = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreDossier;
            }
            else
            {
                // For any other id, the lookup goes to the data provider obtained from the object
                // provider, and its outcome is merged into the result built above.
                result.MergeAll(provider.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).ObtenirPerimetre(perimetreId));
            }
            return result;
        }
    }
}
