using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Listes
{
    /// <summary> Module de lookup pour la selection interactive d'une vue</summary>
    public class VueLookupModule : UICustomLookupModule<VueLookupModule, VueUI, VueUIView, Guid, FiltreLookupVue>
    {
        #region Proprietes

        private VueUIDataProvider _dataProviderVueUI;
        private VueUIDataProvider DataProviderVueUI
        {
            get
            {
                if (_dataProviderVueUI == null)
                {
                    _dataProviderVueUI = InstanceFor<VueUIDataProvider>(VueUIDataProvider.Description);
                }
                return _dataProviderVueUI;
            }
        }
        #endregion

        /// <summary>Méthode permettant de récupérer une entité à partir de sa clé</summary>
        protected override VueUI KeyToEntity(Guid key)
        {
            return DataProviderVueUI.ChargerVue(key);
        }

        /// <summary>Méthode permettant de récupérer la liste des entités exposées à l'utilisateur</summary>
        protected override IEnumerable<VueUI> LoadEntities()
        {
            // Starts empty so a failed load returns an empty list rather than null; the error is
            // reported through CheckBusinessResult.
            List<VueUI> listeVueUI = new List<VueUI>();
            var filtre = new FiltreVue()
            {
                CodeFenetre = Params.Entity.CodeFenetre,
                LoginUtilisateur = Params.Entity.CodeUtilisateur
            };

            BusinessResult<List<VueUI>> resultat = DataProviderVueUI.ChargerVuesUI(filtre);
            if (CheckBusinessResult(resultat))
            { 
                // Filters again on the window code and sorts by code, so the picker shows this
                // screen's views in a stable order whatever the provider returns.
                listeVueUI = resultat.Value.Where(v => string.Equals(v.CodeFenetre, Params.Entity.CodeFenetre)).OrderBy(v => v.Code).ToList();
            }
            // Applied after the provider's sharing rules: only views created by this user stay, so
            // shared, collaborative and template views are dropped.
            if (Params.Entity.DoitRamenerSeulementVuesUtilisateur)
            {
                listeVueUI = listeVueUI.Where(v => string.Equals(v.LoginCreateur, Params.Entity.CodeUtilisateur)).ToList();
            }

            return listeVueUI;
        }

        /// <summary>Méthode permettant de transformer une vue en chaine de caractère</summary>
        protected override string ViewToText(VueUIView view)
        {
            // The text shown for a view is its code in upper case for the current culture, so
            // lookups that compare text must use the same casing.
            return view.Entity.Code.ToUpper(CultureInfo.CurrentCulture);
        }

        /// <summary>Méthode permettant d'instancier le module  </summary>
        public override object CreateParams()
        {
            return new FiltreLookupVue();
        }
    }
}
