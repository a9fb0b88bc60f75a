#region Imports

using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes
{
    /// <summary>
    /// Module interroger les feuilles de travail du dossier.
    /// </summary>
    public class FeuilTrvDossierLookupModule : UICustomLookupModule<FeuilTrvDossierLookupModule, FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, EntityKey, FeuilleTravailLookupParam>
    {
        #region Dependency properties
        /// <summary>
        /// Accède au fournisseur des feuilles de travail du dossier
        /// </summary>
        private FeuilTrvDossierDataProvider FournisseurFeuillesDossier
        {
            get
            {
                return InstanceFor(FeuilTrvDossierDataProvider.Description);
            }
        }

        #endregion Dependency properties

        #region Methodes Lookup modules


        /// <summary>
        /// Donne la feuille de travail du dossier selon la clé technique 
        /// </summary>
        /// <param name="key">Clé tecnhique de la feuille</param>
        /// <returns></returns>
        protected override FeuilTrvDossierLookupEntite KeyToEntity(EntityKey key)
        {
            return FournisseurFeuillesDossier.DonnerFeuilTrvDossier(key);
        }

        /// <summary>
        /// Charge les entités du fournisseur de feuilles de travail du dossier
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<FeuilTrvDossierLookupEntite> LoadEntities()
        {
            BusinessResult<List<FeuilTrvDossierLookupEntite>> resultat = new BusinessResult<List<FeuilTrvDossierLookupEntite>>();
            // With an empty dossier or period no service call is made and an empty list is
            // returned.
            if (!GuidHelper.IsNullOrEmpty(Params.Entity.DossierId) && !GuidHelper.IsNullOrEmpty(Params.Entity.PeriodeId))
            {
                // The provider returns all sheets of the period; the type filter below works on
                // the list it returns, so its result is not cached.
                resultat = FournisseurFeuillesDossier.DonnerListeFeuilTrvDossier(Params.Entity.DossierId, Params.Entity.PeriodeId);
                if (CheckBusinessResult(resultat))
                {
                    if (!EnumerableHelper.IsNullOrEmpty<FeuilTrvDossierLookupEntite>(resultat.Value))
                    {
                                               
                        //Filtrage des feuilles dossier sur le champ type de feuille
                        if(Params.Entity.TypeFeuilleTravail.HasValue)
                            resultat.Value.RemoveWhere(lf => lf.TypeFeuille != Params.Entity.TypeFeuilleTravail);
                    }
                }
               
            }            
            // The sort is done even when loading failed, so the caller always gets a list, empty
            // at worst, ordered by Code.
            resultat.Value = (resultat.Value ?? new List<FeuilTrvDossierLookupEntite>()).OrderBy(lf => lf.Code).ToList();
            return resultat.Value;
        }

        /// <summary>
        /// Texte affiché pour une feuille de travail du dossier : son code.
        /// </summary>
        protected override string ViewToText(FeuilTrvDossierLookupEntiteView view)
        {
            return view.Code;
        }




        #endregion Methodes Lookup modules
    }
    
}
