/*
 * Looks up lending organisations by label, which serves as key, displayed text and EntityToKey
 * result. Entities come from OrganismePreteurEmpruntDataProvider, and its business result goes to
 * ThrowBusinessResult after each list load and each key lookup.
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
    public class OrganismePreteurEmpruntLookupModule : UICustomLookupModule<OrganismePreteurEmpruntLookupModule, OrganismePreteurPourListe, string>
    {
        private OrganismePreteurEmpruntDataProvider DataProvider
        {
            get
            {
                return InstanceFor<OrganismePreteurEmpruntDataProvider>(OrganismePreteurEmpruntDataProvider.Description);
            }
        }

        protected override IEnumerable<OrganismePreteurPourListe> LoadEntities()
        {
            BusinessResult bresult;

            var entities = DataProvider.GetEntities(out bresult);
            ThrowBusinessResult(bresult);

            return entities;
        }

        protected override string ViewToText(EntityViewBase<OrganismePreteurPourListe> view)
        {
            return view.Entity.Libelle;
        }

        protected override OrganismePreteurPourListe KeyToEntity(string key)
        {
            BusinessResult bresult;

            var entity = DataProvider.KeyToEntity(key, out bresult);
            ThrowBusinessResult(bresult);
            // A label the provider does not return yields a new entry with that label and Unknown
            // origin instead of null, so a stored label with no matching organisation still
            // resolves to an entity.
            if (entity == null)
            {
                entity = new OrganismePreteurPourListe
                {
                    Libelle = key,
                    Origine = EnumOrganismePreteurOrigine.Unknown
                };
            }

            return entity;
        }

        protected override string EntityToKey(OrganismePreteurPourListe entity)
        {
            return entity.Libelle;
        }

        /// <summary>
        /// Typed text gets the same Unknown placeholder, keyed by the text itself, that an unknown
        /// key gets in KeyToEntity.
        /// </summary>
        protected override OrganismePreteurPourListe UnknownValueToNewEntity(string text)
        {
            return new OrganismePreteurPourListe
            {
                Libelle = text,
                Origine = EnumOrganismePreteurOrigine.Unknown
            };
        }
    }
}
