/*
 * Lets the user pick a loan object or type a new one. Loan objects are their own keys, so the key
 * and entity conversions return their argument unchanged. Unknown text becomes a single pending
 * object that the module holds and reuses across calls.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class ObjetEmpruntLookupModule : UICustomLookupModule<ObjetEmpruntLookupModule, ObjetEmprunt, ObjetEmprunt>
    {
        /// <summary>
        /// Pending new object. It stays set until a caller replaces it through AddingObjetEmprunt,
        /// so setting it to null makes the next unknown text create a fresh object.
        /// </summary>
        private ObjetEmprunt _addingObjetEmprunt = null;
        public ObjetEmprunt AddingObjetEmprunt
        {
            get
            {
                return _addingObjetEmprunt;
            }
            set
            {
                _addingObjetEmprunt = value;
            }
        }

        private ObjetEmprunt GetAddingObjetEmprunt(string libelle)
        {
            // Id, domain and dossier are set only when the object is first created, from
            // EntreeComptaUIContext.DefaultContext; later calls change only the label, so typing
            // "A" then "B" gives one object with the same Id and Libelle "B".
            if (_addingObjetEmprunt == null)
            {
                _addingObjetEmprunt = new ObjetEmprunt();
                _addingObjetEmprunt.Id = Guid.NewGuid();
                _addingObjetEmprunt.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
                _addingObjetEmprunt.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            }

            _addingObjetEmprunt.Libelle = libelle;

            return _addingObjetEmprunt;
        }

        private ObjetEmpruntDataProvider DataProvider
        {
            get
            {
                return InstanceFor<ObjetEmpruntDataProvider>(ObjetEmpruntDataProvider.Description);
            }
        }

        protected override IEnumerable<ObjetEmprunt> LoadEntities()
        {
            BusinessResult bresult;

            var entities = DataProvider.GetEntities(out bresult);
            ThrowBusinessResult(bresult);

            return entities;
        }

        protected override string ViewToText(EntityViewBase<ObjetEmprunt> view)
        {
            return view.Entity.Libelle;
        }

        protected override ObjetEmprunt KeyToEntity(ObjetEmprunt key)
        {
            return key;
        }

        protected override ObjetEmprunt EntityToKey(ObjetEmprunt entity)
        {
            return entity;
        }

        protected override ObjetEmprunt UnknownValueToNewEntity(string text)
        {
            return GetAddingObjetEmprunt(text);
        }
    }
}
