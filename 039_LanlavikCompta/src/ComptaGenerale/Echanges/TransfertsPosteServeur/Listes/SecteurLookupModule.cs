/*
 * Lookup over sectors keyed by string, built like the group lookup: the list comes from
 * SecteurDataProvider.LireListeSecteur, a single key is resolved by LireSecteurParId, and each
 * entry is shown by its Libelle.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class SecteurLookupModule : UICustomLookupModule<SecteurLookupModule, SecteurUI, string>
    {

        /// <summary>
        /// Fetched anew through InstanceFor on each access.
        /// </summary>
        private SecteurDataProvider FournisseurSecteur
        {
            get { return this.InstanceFor(SecteurDataProvider.Description); }
        }

        #region Overrides
        protected override SecteurUI KeyToEntity(string key)
        {
            // The boolean returned by CheckBusinessResult is not tested here; Value is read right
            // after the check.
            BusinessResult<SecteurUI> une_liste_secteurs = FournisseurSecteur.LireSecteurParId(key);
            CheckBusinessResult(une_liste_secteurs);
            return une_liste_secteurs.Value;
        }

        protected override IEnumerable<SecteurUI> LoadEntities()
        {
            BusinessResult<IEnumerable<SecteurUI>> une_liste_secteurs = FournisseurSecteur.LireListeSecteur();
            CheckBusinessResult(une_liste_secteurs);
            return une_liste_secteurs.Value;
        }
        protected override string ViewToText(EntityViewBase<SecteurUI> view)
        {
            return view.Entity.Libelle;
        }

        #endregion
    }

}
