/*
 * Lookup over groups keyed by string: LoadEntities fills the list from
 * GroupeDataProvider.LireListeGroupe, KeyToEntity resolves one key through LireGroupeParId, and
 * ViewToText shows each entry by its Libelle. Both reads pass their BusinessResult to
 * CheckBusinessResult before Value is returned.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class GroupeLookupModule : UICustomLookupModule<GroupeLookupModule, GroupeUI, string>
    {

        /// <summary>
        /// Resolved again through InstanceFor with the provider's Description on every access, so
        /// each read asks for the instance anew.
        /// </summary>
        private GroupeDataProvider FournisseurGroupe
        {
            get { return this.InstanceFor(GroupeDataProvider.Description); }
        }

        #region Overrides
        protected override GroupeUI KeyToEntity(string key)
        {
            BusinessResult<GroupeUI> une_liste_groupes = FournisseurGroupe.LireGroupeParId(key);
            CheckBusinessResult(une_liste_groupes);
            return une_liste_groupes.Value;
        }

        protected override IEnumerable<GroupeUI> LoadEntities()
        {
            BusinessResult<IEnumerable<GroupeUI>> une_liste_groupes = FournisseurGroupe.LireListeGroupe();
            CheckBusinessResult(une_liste_groupes);
            return une_liste_groupes.Value;
        }
        protected override string ViewToText(EntityViewBase<GroupeUI> view)
        {
            return view.Entity.Libelle;
        }

        #endregion
    }

}
