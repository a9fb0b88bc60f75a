/*
 * Maps between a lookup key and a TVALookup entity for TVA code pickers. One module keys on the
 * Guid of a TVA record and loads that record for the dossier given in Params.Entity. The other
 * keys on the trimmed code string and resolves it within the dossier and date range from Params.
 * The abstract class is the base for the TVA lookup UI control, with its list, standard-list and
 * filter types.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    public class CodeTVALookupModule : CodeTVALookupModuleBase<CodeTVALookupModule, Guid>
    {
        protected override TVALookup KeyToEntity(Guid key)
        {
                TVALookup result = null;
                // The dossier comes from Params.Entity, so the params must be set before any key
                // is resolved.
                BusinessResult<TVA> res = TVADataProvider.ChargerTVA(Params.Entity.DossierId, key);
                CheckBusinessResult(res);

                // If the load fails or finds no record, null is returned instead of an entity.
                if (res.IsSuccess && res.Value != null)
                {
                    result = InitialiserTVALookup(res.Value);
                }

                return result;
        }

        protected override Guid EntityToKey(TVALookup entity)
        {
                return entity.Id;
        }
    }


    public class CodeTVAIntervalleLookupModule : CodeTVALookupModuleBase<CodeTVAIntervalleLookupModule, String>
    {
        protected override TVALookup KeyToEntity(String key)
        {
                // The code alone is not enough: the same code is resolved against the dossier and
                // the DateDebut/DateFin window, so a code outside that window may not resolve.
                return InitialiserTVALookup(Params.Entity.DossierId, Params.Entity.DateDebut, Params.Entity.DateFin, key);
        }

        protected override String EntityToKey(TVALookup entity)
        {
                // Trimming makes a padded code and its bare form give the same key, and that
                // trimmed key is what KeyToEntity later receives.
                return entity.Code.Trim();
        }
    }

    /// <summary>
    /// Classe de base pour les lookups de TVA
    /// </summary>
    public abstract class CodeTVALookupUIControlBase : EtalonLookupUIControl<TVALookup, Views.TVALookupView, TVAEtalon>
    {
        protected CodeTVALookupUIControlBase()
        {

        }
    }
}
