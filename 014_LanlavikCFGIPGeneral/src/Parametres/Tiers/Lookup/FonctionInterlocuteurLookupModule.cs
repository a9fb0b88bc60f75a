/*
 * Supplies a lookup over interlocutor functions keyed by Guid. KeyToEntity reads one entry through
 * the tiers parameters data provider. LoadEntities reads the list, keeps only entries visible in
 * lists and orders them by code, and ViewToText shows the code alone.
 */
using System;
using System.Linq;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// module de lookup du référentiel Fonction Interlocuteur
    /// </summary>
    public class FonctionInterlocuteurLookupModule
        : Windows.Lookups.UICustomLookupModule<FonctionInterlocuteurLookupModule, FonctionInterlocuteur, Guid>
    {
        protected override FonctionInterlocuteur KeyToEntity(Guid key)
        {
            // An empty key returns null at once, without calling the provider.
            if (GuidHelper.IsNullOrEmpty(key))
            {
                return null;
            }

            Data.BusinessResult<FonctionInterlocuteur> result =
                InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireFonctionInterlocuteur(new FonctionInterlocuteur { Id = key });

            // A failed read yields null rather than a placeholder entity.
            if (result.IsSuccess)
            {
                return result.Value;
            }
            return null;
        }

        protected override System.Collections.Generic.IEnumerable<FonctionInterlocuteur> LoadEntities()
        {
            // CheckBusinessResult is called; a failed read or a missing value yields an empty list.
            Data.BusinessResult<System.Collections.Generic.List<FonctionInterlocuteur>> result = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeFonctionsInterlocuteurs();
            CheckBusinessResult(result);
            if (!result.IsSuccess || result.Value == null)
            {
                return Enumerable.Empty<FonctionInterlocuteur>();
            }

            // Entries whose VisibleDansLesListes flag is false are dropped before sorting. A
            // function can therefore still be resolved by key through KeyToEntity while being
            // absent from the list.
            return result.Value.Where(item => item.VisibleDansLesListes).OrderBy(item => item.Code);
        }

        protected override string ViewToText(Windows.Data.EntityViewBase<FonctionInterlocuteur> view)
        {
            return view.Entity.Code;
        }
    }
}
