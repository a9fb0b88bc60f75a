/*
 * Supplies the lookup that lists and resolves account intervals, either revision cycles or account
 * classes, by their short code for a balance consultation. LoadEntities picks the source from the
 * balance type in the lookup parameters. For revision balances with a work program, it builds the
 * list from that program's cycle branches. Otherwise it asks the intervals data provider for the
 * fixed set of codes returned by ObtenirListeCodeInterv. KeyToEntity resolves a single code along
 * a similar split, and LoadEntities also sets the modal title as it loads. ObtenirListeCodeInterv
 * and ChargerListeIntervCptIsarevise are public so the navigation control can rebuild the same
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Listes
{
    /// <summary>
    /// Module de lookup au code des cycles de révision ou des classes de compte
    /// </summary>
    public class CycleClasseLookupModule : UICustomLookupModule<CycleClasseLookupModule, IntervalleCompte, IntervalleCompteView, short, IntervLookupParams>
    {
        /// <summary>
        /// Title for the lookup's modal; LoadEntities sets it for revision and with-gaps balances
        /// only, and other types leave the previous value in place.
        /// </summary>
        public String TitreModale { get; set; }

        /// <summary>
        /// Cree les paramètres nécessaires pour l'appel du lookup.
        /// </summary>
        public override object CreateParams()
        {
            // Starts from default parameters; the navigation control's Initialize handler then
            // copies the dossier, balance type, period and work program into them.
            return new IntervLookupParams();
        }

        protected IntervallesDataProvider IntervallesDataProvider
        {
            // Resolved through InstanceFor on each access, keyed by the provider's Description.
            get { return this.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description); }
        }

        #region Override
        protected override String ViewToText(IntervalleCompteView view)
        {
            // The displayed text is the entity label with surrounding spaces removed.
            return view.Entity.Libelle.Trim();
        }

        /// <summary>
        /// Resolves a code in three ways. For cycle navigation it rebuilds the cycle list from the
        /// work program branches and returns the first match, or null if none matches. For any
        /// balance type other than without-gaps it asks the provider, returning an empty
        /// IntervalleCompte rather than null when the result fails the check or has no value. For
        /// without-gaps balances it returns null.
        /// </summary>
        protected override IntervalleCompte KeyToEntity(Int16 key)
        {
            if (ConsultationBalanceUIRules.EstNavigationSurCycleRevision(Entity.Params.TypeBalance, Entity.Params.ProgTrvPerio))
            {
                return this.ChargerListeIntervCptIsarevise(this.Entity.Params.ProgTrvPerio.ListeBranche).Where(cycle => cycle.Code == key).FirstOrDefault();
            }
            else
            {
                if (Entity.Params.TypeBalance != TypeBalance.TypeBalanceSansEcarts)
                {
                    Lanlavik.Data.BusinessResult<IntervalleCompte> result =
                        this.IntervallesDataProvider.CodeVersIntervalle(Params.Entity.DossierId, key);

                    if (this.CheckBusinessResult(result) && result.Value != null)
                        return result.Value;
                    else
                        return new IntervalleCompte();
                }
            }
            return null;
        }

        protected override Int16 EntityToKey(IntervalleCompte entity)
        {
            // The short Code is the lookup key, the same value compared against in KeyToEntity.
            return entity.Code;
        }

        protected override IEnumerable<IntervalleCompte> LoadEntities()
        {
            // Sets TitreModale before loading, so the title follows the balance type of the
            // current parameters.
            ObtenirTitreModale(Params.Entity.TypeBalance);

            IEnumerable<IntervalleCompte> ListeCycle = new List<IntervalleCompte>();
            // Revision balances without a work program fall through to the fixed list of revision
            // cycle codes below.
            if (Params.Entity.TypeBalance == TypeBalance.TypeBalanceRevisions && this.Entity.Params.ProgTrvPerio != null)
            {
                ListeCycle = ChargerListeIntervCptIsarevise(this.Entity.Params.ProgTrvPerio.ListeBranche);
            }
            else
            {
                List<Int16> listeCodeInterv = ObtenirListeCodeInterv(Params.Entity.TypeBalance);

                // An empty code list, as for balance types other than with-gaps or revisions,
                // skips the provider call and leaves the empty list.
                if (listeCodeInterv.HasElement())
                {
                    Lanlavik.Data.BusinessResult<List<IntervalleCompte>> result =
                        this.IntervallesDataProvider.ListeCodeVersIntervalle(null, Params.Entity.DossierId, listeCodeInterv);
                    // A failed check, a null value or an empty result all yield the empty list
                    // rather than null.
                    if (this.CheckBusinessResult(result) && result.Value != null && result.Value.HasElement())
                    {
                        ListeCycle = result.Value;
                    }
                }
            }
            return ListeCycle;
        }

        private void ObtenirTitreModale(TypeBalance typeBalance)
        {
            switch (typeBalance)
            {
                case TypeBalance.TypeBalanceRevisions:
                    TitreModale = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Listes.Lookups.TitreCycle");
                    break;
                case TypeBalance.TypeBalanceAvecEcarts:
                    TitreModale = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Listes.Lookups.TitreClasse");
                    break;
            }
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Maps a balance type to the interval codes it browses: eight class codes for with-gaps
        /// balances, thirteen cycle codes for revision balances, and an empty list for any other
        /// type. A new list is built on each call, so callers may change it.
        /// </summary>
        public static List<short> ObtenirListeCodeInterv(TypeBalance typeLookup)
        {
            List<Int16> listeCodeInterv;
            if (typeLookup.Equals(TypeBalance.TypeBalanceAvecEcarts))
            {
                listeCodeInterv = new List<short>()
                                 {IntervalleRules.CodeInterv_2_VariationsDeStocksVente,
                                     IntervalleRules.CodeInterv_3_ComptesDImmobilisation,
                                     IntervalleRules.CodeInterv_4_ComptesDeStocks,
                                     IntervalleRules.CodeInterv_5_ComptesDeTiers,
                                     IntervalleRules.CodeInterv_6_ComptesFinanciers,
                                     IntervalleRules.CodeInterv_7_ComptesDeCharges,
                                     IntervalleRules.CodeInterv_8_ComptesDeProduits,
                                     IntervalleRules.CodeInterv_9_ComptesDeClasse8
                                 };
            }
            else if (typeLookup.Equals(TypeBalance.TypeBalanceRevisions))
            {
                listeCodeInterv = new List<short>()
                                 {IntervalleRules.CodeInterv_80_CycleCapitauxPropres,
                                     IntervalleRules.CodeInterv_81_CycleProvisions,
                                     IntervalleRules.CodeInterv_82_CycleEmpruntsTresorerie,
                                     IntervalleRules.CodeInterv_83_CycleImmobilisations,
                                     IntervalleRules.CodeInterv_85_CycleFilialesParticipations,
                                     IntervalleRules.CodeInterv_87_CycleStocksEtEnCours,
                                     IntervalleRules.CodeInterv_88_CycleFournisseurs,
                                     IntervalleRules.CodeInterv_89_CycleClients,
                                     IntervalleRules.CodeInterv_90_CyclePersonnelEtOrga,
                                     IntervalleRules.CodeInterv_91_CycleEtatImpotsTaxes,
                                     IntervalleRules.CodeInterv_92_CycleDivers,
                                     IntervalleRules.CodeInterv_93_CycleFraisGeneraux,
                                     IntervalleRules.CodeInterv_94_CycleExceptionnel
                                 };
            }
            else
            {
                listeCodeInterv = new List<short>();
            }

            return listeCodeInterv;
        }
        #endregion

        #region Cycles Revision

        public List<IntervalleCompte> ChargerListeIntervCptIsarevise(List<ProgTrvPerioBranche> listeBranche)
        {
            // FindAll returns a new list, so the caller's list is not filtered; a null list
            // throws.
            listeBranche = listeBranche.FindAll(p => p.TypeBranche == ProgTrvBrancheType.BrancheCycleTravail);
            listeBranche = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(listeBranche);

            // Turns each sorted cycle-work branch into an interval, using the account number
            // length of the current dossier context.
            ListeIntervalleCpt = ProgTrvBrancheUITransformation.ProgTrvPerioBrancheVersListeIntervCpt(listeBranche, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            return ListeIntervalleCpt;
        }

        #endregion

        #region Attributs privés

        /// <summary>
        /// Last list built by ChargerListeIntervCptIsarevise; each call replaces it.
        /// </summary>
        private List<IntervalleCompte> ListeIntervalleCpt { get; set; }

        #endregion
    }
}
