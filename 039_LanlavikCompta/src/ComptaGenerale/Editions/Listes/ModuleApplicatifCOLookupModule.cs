/*
 * Lookup over ModuleApplicatif entities keyed and displayed by their string Code, with
 * List<string> as the parameter type. Single lookups and the full list both come from a
 * ModuleApplicatifCODataProvider obtained through the Description of
 * FullCachedBusinessDataProviderBase.
 */
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
    public class ModuleApplicatifCOLookupModule : UICustomLookupModule<ModuleApplicatifCOLookupModule, ModuleApplicatif, string, List<string>>
    {
        protected override ModuleApplicatif KeyToEntity(string key)
        {
            BusinessResult<ModuleApplicatif> modApplicatifBR = ModuleApplicatifCODataProvider.ChargerModuleApplicatifParCode(key);
            // The Value is returned after CheckBusinessResult whatever that check decides.
            base.CheckBusinessResult(modApplicatifBR);
            return modApplicatifBR.Value;
        }

        protected override IEnumerable<ModuleApplicatif> LoadEntities()
        {
            // All modules are requested without any filter; the List<string> parameter plays no
            // part here.
            BusinessResult<IEnumerable<ModuleApplicatif>> modApplicatifsBR = this.ModuleApplicatifCODataProvider.GetEntities();
            base.CheckBusinessResult(modApplicatifsBR);
            return modApplicatifsBR.Value;     
        }

        protected override string ViewToText(EntityViewBase<ModuleApplicatif> view)
        {
            return view.Entity.Code;
        }

        private ModuleApplicatifCODataProvider ModuleApplicatifCODataProvider
        {
            // Each read calls InstanceFor again instead of keeping the provider in a field.
            get
            {
                return InstanceFor<ModuleApplicatifCODataProvider>(FullCachedBusinessDataProviderBase<ModuleApplicatifCODataProvider, string, ModuleApplicatif>.Description);
            }
        }
    }
}
