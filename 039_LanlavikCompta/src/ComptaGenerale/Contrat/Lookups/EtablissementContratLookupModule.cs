/*
 * Looks up establishments for the contract screen, keyed by their label: EntityToKey returns
 * Libelle, and KeyToEntity looks that label up through EtablissementContratDataProvider. A label
 * that the provider does not know still yields an entity carrying that label, so free text typed
 * by the user is kept.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Contrat.Liste;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    /// <summary>
    /// Module de lookup des établissement depuis l'écran contrat
    /// </summary>
    public class EtablissementContratLookupModule : UICustomLookupModule<EtablissementContratLookupModule, EtablissementPourListe, string>
    {
        #region Accesseurs

        /// <summary>
        /// Resolved through InstanceFor on every access rather than kept in a field.
        /// </summary>
        private EtablissementContratDataProvider DataProvider
        {
            get { return InstanceFor<EtablissementContratDataProvider>(); }
        }

        #endregion

        #region Methodes privées

        /// <summary>
        /// Load the entities
        /// </summary>
        protected override IEnumerable<EtablissementPourListe> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<EtablissementPourListe> etablissements = DataProvider.GetEntities(out result);
            // Passes the provider's result to ThrowBusinessResult before the list is returned.
            ThrowBusinessResult( result);
            return etablissements;
        }

        /// <summary>
        /// Renvoie la chaine de caractère à afficher dans la zone d'édition d'un lookup
        /// </summary>
        protected override string ViewToText(EntityViewBase<EtablissementPourListe> view)
        {
            return view.Entity.Libelle;
        }

        protected override EtablissementPourListe KeyToEntity(string key)
        {
            BusinessResult result;
            EtablissementPourListe etablissement = DataProvider.KeyToEntity(key, out result);
            ThrowBusinessResult( result);
            // An unknown key becomes a new EtablissementPourListe whose label is the key itself,
            // so the key comes back unchanged through EntityToKey.
            if (etablissement == null)
            {
                etablissement = new EtablissementPourListe();
                etablissement.Libelle = key;
            }
            return etablissement;
        }

        /// <param name="entity"></param>
        /// <returns>renvoi la clé de l'objet elment de l'entité</returns>
        protected override string EntityToKey(EtablissementPourListe entity)
        {
            return entity.Libelle;
        }

        /// <summary>
        /// Free text entered in the lookup becomes an establishment with that text as its label.
        /// </summary>
        protected override EtablissementPourListe UnknownValueToNewEntity(string text)
        {
            return new EtablissementPourListe() { Libelle = text };
        }

        #endregion
    }
}
