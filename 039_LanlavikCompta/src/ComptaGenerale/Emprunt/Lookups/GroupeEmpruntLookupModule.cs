/*
 * Looks up loan groups by their label, which is both the key and the displayed text, so conversion
 * in either direction goes through Libelle. Labels the provider does not know still resolve to a
 * group marked with Origine Unknown, whether they arrive as a key or as typed text.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class GroupeEmpruntLookupModule : UICustomLookupModule<GroupeEmpruntLookupModule, GroupePourListe, string>
    {
        private GroupeEmpruntDataProvider DataProvider
        {
            get
            {
                return InstanceFor<GroupeEmpruntDataProvider>(GroupeEmpruntDataProvider.Description);
            }
        }

        protected override IEnumerable<GroupePourListe> LoadEntities()
        {
            BusinessResult bresult;

            var entities = DataProvider.GetEntities(out bresult);
            ThrowBusinessResult(bresult);

            return entities;
        }

        protected override string ViewToText(EntityViewBase<GroupePourListe> view)
        {
            return view.Entity.Libelle;
        }

        protected override GroupePourListe KeyToEntity(string key)
        {
            BusinessResult bresult;

            // A key the provider does not return becomes a new group with that label and Unknown
            // origin instead of null; for example, key "Travaux" yields Libelle "Travaux".
            var entity = DataProvider.KeyToEntity(key, out bresult);
            ThrowBusinessResult(bresult);
            if (entity == null)
            {
                entity = new GroupePourListe();
                entity.Libelle = key;
                entity.Origine = EnumGroupeOrigine.Unknown;
            }

            return entity;
        }

        protected override string EntityToKey(GroupePourListe entity)
        {
            return entity.Libelle;
        }

        /// <summary>
        /// Typed text not in the list builds the same kind of placeholder, so a new label
        /// round-trips through EntityToKey unchanged.
        /// </summary>
        protected override GroupePourListe UnknownValueToNewEntity(string text)
        {
            return new GroupePourListe
            {
                Libelle = text,
                Origine = EnumGroupeOrigine.Unknown
            };
        }
    }
}
