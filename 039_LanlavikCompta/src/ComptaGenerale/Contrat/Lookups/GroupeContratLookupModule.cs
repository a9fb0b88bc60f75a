/*
 * Looks up contract groups for the contract screen, keyed by label: EntityToKey returns Libelle,
 * and KeyToEntity reads the label through GroupeContratDataProvider. A label the provider does not
 * return, and free text typed by the user, still become GroupePourListe entities, with their
 * origin set to EnumGroupeOrigine.Unknown.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    /// <summary>
    /// Module de lookup des groupes depuis l'écran contrat
    /// </summary>
    public class GroupeContratLookupModule : UICustomLookupModule<GroupeContratLookupModule, GroupePourListe, string>
    {
        #region Accesseurs

        /// <summary>
        /// Fetched with InstanceFor on every access.
        /// </summary>
        private GroupeContratDataProvider DataProvider
        {
            get { return InstanceFor<GroupeContratDataProvider>(); }
        }

        #endregion

        #region Methodes privées

        /// <summary>
        /// Load the entities
        /// </summary>
        protected override IEnumerable<GroupePourListe> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<GroupePourListe> Groupes = DataProvider.GetEntities(out result);
            // The provider's result goes to ThrowBusinessResult before the groups are handed to
            // the lookup.
            ThrowBusinessResult( result);
            return Groupes;
        }

        /// <summary>
        /// Renvoie la chaine de caractère à afficher dans la zone d'édition d'un lookup
        /// </summary>
        protected override string ViewToText(EntityViewBase<GroupePourListe> view)
        {
            return view.Entity.Libelle;
        }

        protected override GroupePourListe KeyToEntity(string key)
        {
            BusinessResult result;
            GroupePourListe Groupe = DataProvider.KeyToEntity(key, out result);
            ThrowBusinessResult( result);
            // A key that the provider does not know becomes a new group whose label is the key and
            // whose origin is Unknown, which sets it apart from groups read through the provider.
            if (Groupe == null)
            {
                Groupe = new GroupePourListe();
                Groupe.Libelle = key;
                Groupe.Origine = EnumGroupeOrigine.Unknown;
            }
            return Groupe;
        }

        /// <param name="entity"></param>
        /// <returns>renvoi la clé de l'objet elment de l'entité</returns>
        protected override string EntityToKey(GroupePourListe entity)
        {
            return entity.Libelle;
        }

        /// <summary>
        /// Same shape as the unknown-key case in KeyToEntity: the label comes from the text and the
        /// origin is Unknown.
        /// </summary>
        protected override GroupePourListe UnknownValueToNewEntity(string text)
        {
            return new GroupePourListe() { Libelle = text, Origine = EnumGroupeOrigine.Unknown };
        }

        #endregion
    }
}
