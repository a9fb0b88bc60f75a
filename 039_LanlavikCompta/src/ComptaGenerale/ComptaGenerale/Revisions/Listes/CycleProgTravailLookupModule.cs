#region Imports
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes
{
    /// <summary>
    /// Module de recherche des cycles de programme de travail
    /// </summary>
    public class CycleProgTravailLookupModule : UICustomLookupModule<CycleProgTravailLookupModule, CycleProgTravailUILookup, CycleProgTravailUILookupView, Guid, CycleRevisionLookupParams>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de CycleProgTravailLookupModule.
        /// </summary>
        public CycleProgTravailLookupModule()
        {
            ListeCycle = new List<CycleProgTravailUILookup>();
        }

        #endregion Constructeurs

        #region Methodes Lookup modules

        /// <summary>
        /// Donne le cycle de programme de travail correspondant à la clé.
        /// </summary>
        /// <param name="key">Clé de cycle de programme de travail recherchée</param>
        /// <returns>Cycle de programme de travail correspondant</returns>
        protected override CycleProgTravailUILookup KeyToEntity(Guid key)
        {
            // Reloads when nothing is held yet or when the parameters ask for a reload, so a key
            // lookup can trigger a full service call.
            if (ListeCycle == null || !ListeCycle.HasElement() || this.Entity.Params.EstCycleARecharger)
            {
                ListeCycle = ObtenirListeCycleLookup().ToList();
            }

            // Linear scan on Id; returns the first match, or null when no cycle has this key.
            foreach (CycleProgTravailUILookup cycle in ListeCycle)
            {
                if (GuidHelper.IsEqual(cycle.Id, key))
                {
                    return cycle;
                }
            }

            return null;
        }

        /// <summary>
        /// Charge la liste des cycles de programme de travail correspondant à la liste de branches des
        /// programmes de travail des participants d'une périodicité
        /// </summary>
        /// <returns>Liste des cycles de programme de travail</returns>
        protected override IEnumerable<CycleProgTravailUILookup> LoadEntities()
        {
            return ObtenirListeCycleLookup();
        }

        /// <summary>
        /// Retourne la liste des cycles de programme de travail
        /// </summary>
        /// <returns>Liste des cycles de programme de travail</returns>
        public IEnumerable<CycleProgTravailUILookup> ObtenirListeCycleLookup()
        {
            // Both lists are reset on every call, so the result never mixes cycles from an earlier
            // load.
            ListeCycleProgTrv = new List<ProgTrvPerioBranche>();
            ListeCycle = new List<CycleProgTravailUILookup>();

            // Branches supplied in the parameters take priority; the service is called only when
            // none are given.
            if (this.Entity.Params.ProgTrvPerio != null && this.Entity.Params.ProgTrvPerio.ListeBranche != null && this.Entity.Params.ProgTrvPerio.ListeBranche.HasElement())
            {
                // ListeCycle was just emptied above, so this condition always holds here.
                if (ListeCycle == null || !ListeCycle.HasElement())
                {
                    ListeCycleProgTrv = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(Entity.Params.ProgTrvPerio.ListeBranche);
                }
            }
            else
            {
                // Loads the periodical work program of the dossier and period to get its branches.
                BusinessResult<ProgTrvPerio> resultat = ServiceProviderHelper<IRevisionService>.Instance.ChargerProgTrvPerioCycle
                                                        (this.Entity.Params.DossierId, this.Entity.Params.PeriodeId);

                // On failure or missing branches ListeCycleProgTrv stays an empty list and the
                // result is empty.
                if (CheckBusinessResult(resultat) && resultat != null && resultat.Value != null && resultat.Value.ListeBranche != null)
                {
                    ListeCycleProgTrv = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(resultat.Value.ListeBranche);
                }
            }

            if (ListeCycleProgTrv != null)
            {
                foreach (ProgTrvPerioBranche cycleProgTrv in ListeCycleProgTrv)
                {
                    // Each branch becomes one lookup row, in the order given by the sort, with its
                    // status image from RevisionsRules.
                    ListeCycle.Add(new CycleProgTravailUILookup
                    {
                        Id = cycleProgTrv.Id,
                        Libelle = cycleProgTrv.Libelle,
                        CodeAffichage = cycleProgTrv.CodeAffichage,
                        StatutBranche = RevisionsRules.ObtenirImageStatutBrancheProgTrvPerio(cycleProgTrv)
                    });
                }
            }
            else
            {
                ListeCycle = new List<CycleProgTravailUILookup>();
            }

            // The same list is kept in ListeCycle, which KeyToEntity reuses for later key lookups.
            return ListeCycle;
        }

        /// <summary>
        /// Donne le libellé correspondant à la vue.
        /// </summary>
        /// <param name="view">Vue dont on veut retourner le libellé</param>
        /// <returns>Libellé donné</returns>
        protected override string ViewToText(CycleProgTravailUILookupView view)
        {
            // A null label is shown as an empty string; other labels are trimmed of surrounding
            // spaces.
            if (view.Entity.Libelle != null)
            {
                return view.Entity.Libelle.Trim();
            }

            return string.Empty;
        }

        #endregion Methodes Lookup modules

        #region Proprietes

        /// <summary>
        /// Liste des cycles UI à afficher
        /// </summary>
        private List<CycleProgTravailUILookup> ListeCycle { get; set; }

        /// <summary>
        /// Liste des cycles de programme de travail à afficher
        /// </summary>
        private List<ProgTrvPerioBranche> ListeCycleProgTrv { get; set; }

        #endregion Proprietes
    }
    
}
