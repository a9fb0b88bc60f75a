/*
 * Looks up lending organisations for the contract screen by a string key: KeyToEntity reads that
 * key through OrganismePreteurContratDataProvider, and LoadEntities reads the full list from the
 * same provider. A key or typed text that the provider does not know still becomes an
 * OrganismePreteurPourListe whose label is that text and whose origin is
 * EnumOrganismePreteurOrigine.Unknown.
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
    /// Module de lookup des organisme préteur depuis l'écran contrat
    /// </summary>
    public class OrganismePreteurContratLookupModule : UICustomLookupModule<OrganismePreteurContratLookupModule, OrganismePreteurPourListe, string>
    {
        #region Accesseurs

        /// <summary>
        /// Obtained through InstanceFor on every access.
        /// </summary>
        private OrganismePreteurContratDataProvider DataProvider
        {
            get { return InstanceFor<OrganismePreteurContratDataProvider>(); }
        }

        #endregion

        #region Methodes privées

        /// <summary>
        /// Load the entities
        /// </summary>
        protected override IEnumerable<OrganismePreteurPourListe> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<OrganismePreteurPourListe> organismePreteurs = DataProvider.GetEntities(out result);
            // The read result is handed to ThrowBusinessResult before the list is returned.
            ThrowBusinessResult( result);
            return organismePreteurs;
        }

        /// <summary>
        /// Renvoie la chaine de caractère à afficher dans la zone d'édition d'un lookup
        /// </summary>
        protected override string ViewToText(EntityViewBase<OrganismePreteurPourListe> view)
        {
            return view.Entity.Libelle;
        }

        protected override OrganismePreteurPourListe KeyToEntity(string key)
        {
            BusinessResult result;
            OrganismePreteurPourListe organismePreteur = DataProvider.KeyToEntity(key, out result);
            ThrowBusinessResult( result);
            // When nothing matches, builds a placeholder with the key as its label and origin
            // Unknown instead of returning null.
            if (organismePreteur == null)
            {
                organismePreteur = new OrganismePreteurPourListe();
                organismePreteur.Libelle = key;
                organismePreteur.Origine = EnumOrganismePreteurOrigine.Unknown;
            }
            return organismePreteur;
        }

        /// <summary>
        /// Typed text that matches no organisation becomes a new one labelled with that text, with
        /// origin Unknown.
        /// </summary>
        protected override OrganismePreteurPourListe UnknownValueToNewEntity(string text)
        {
            return new OrganismePreteurPourListe() { Libelle = text, Origine = EnumOrganismePreteurOrigine.Unknown };
        }

        #endregion
    }
}
