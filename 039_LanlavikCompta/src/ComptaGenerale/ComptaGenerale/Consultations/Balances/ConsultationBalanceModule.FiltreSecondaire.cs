using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using TypeSolde = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Classe de Module de Consultation de balance.
    /// </summary>
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
                                             IContexteInitialiseur<ContexteInformationBal>,
                                             ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {
        #region "lambda expression"

        /// <summary>
        /// Lambda expression permettant de trier les vise devisés
        /// </summary>
        /// <param name="ligne">ligne à filtrer</param>
        /// <returns>ligne est elle acceptable au filtre</returns>
        private bool EstLigneAccepteeEtatCompteVisaDevise(CompteConsultationBalanceUIView ligne)
        {
            bool vRetourPredicat = true;

            // A row with no stamp list, or an empty one, is rejected. Otherwise it passes only
            // when at least one Devisé stamp has the type expected for the mode: SociétéADonneur
            // or its archived form when EstPrest, SociétéAReceveur when not.
            if (ligne.ListeCptPerioVisa != null && ligne.ListeCptPerioVisa.HasElement())
            {
                // On teste si le compte de balance comporte un visa correspondant au filtre dans la liste de ses visas
                vRetourPredicat = false;
                foreach (CptPerioVisaView vVisa in ligne.ListeCptPerioVisa)
                {
                    if (vVisa.EtatVisa == EtatVisa.Devise)
                    {
                        vRetourPredicat = (EstPrest && (vVisa.TypeVisa == TypeVisa.SociétéADonneur || vVisa.TypeVisa == TypeVisa.SociétéADonneurArchivé))
                            || (!EstPrest && vVisa.TypeVisa == TypeVisa.SociétéAReceveur);
                        if (vRetourPredicat)
                        {
                            // On a remplis une des conditions, pas besoin d'aller plus loin
                            break;
                        }
                    }
                }
            }
            else
            {
                // Compte non visé
                vRetourPredicat = false;
            }

            return vRetourPredicat;
        }

        /// <summary>
        /// Lambda expression permettant de trier les vise
        /// </summary>
        /// <param name="ligne">ligne à filtrer</param>
        /// <returns>ligne est elle acceptable au filtre</returns>
        private bool EstLigneAccepteeEtatCompteVisaVise(CompteConsultationBalanceUIView ligne)
        {
            bool vRetourPredicat = true;

            // This follows the same rule as the Devisé filter, but for stamps in the Visé state.
            // The first matching stamp accepts the row and ends the loop.
            if (ligne.ListeCptPerioVisa != null && ligne.ListeCptPerioVisa.HasElement())
            {
                // On teste si le compte de balance comporte un visa correspondant au filtre dans la liste de ses visas
                vRetourPredicat = false;
                foreach (CptPerioVisaView vVisa in ligne.ListeCptPerioVisa)
                {
                    if (vVisa.EtatVisa == EtatVisa.Vise)
                    {
                        // Because && binds tighter than ||, this groups the same way as the
                        // bracketed form in the Devisé filter.
                        vRetourPredicat = EstPrest
                        && (vVisa.TypeVisa == TypeVisa.SociétéADonneur || vVisa.TypeVisa == TypeVisa.SociétéADonneurArchivé)
                        || (!EstPrest && vVisa.TypeVisa == TypeVisa.SociétéAReceveur);
                        if (vRetourPredicat)
                        {
                            // On a remplis une des conditions, pas besoin d'aller plus loin
                            break;
                        }
                    }
                }
            }
            else
            {
                // Compte non visé
                vRetourPredicat = false;
            }

            return vRetourPredicat;
        }

        /// <summary>
        /// Lambda expression permettant de trier les non visés ou devisés
        /// </summary>
        /// <param name="ligne">ligne à filtrer</param>
        /// <returns>ligne est elle acceptable au filtre</returns>
        private bool EstLigneAccepteeEtatCompteVisaNonViseOuDevise(CompteConsultationBalanceUIView ligne)
        {
            bool vRetourPredicat = true;

            if (ligne.ListeCptPerioVisa != null && ligne.ListeCptPerioVisa.HasElement())
            {
                // On teste si le compte de balance ne comporte pas de visa correspondant au filtre dans la liste de ses visas
                foreach (CptPerioVisaView vVisa in ligne.ListeCptPerioVisa)
                {
                    // Only stamps that are neither NonVisé nor Devisé can exclude the account. A
                    // single stamp of the type that matches the mode (EstPrest or not) rejects the
                    // row. Unstamped accounts and accounts whose stamps are all NonVisé or Devisé
                    // are accepted.
                    if (vVisa.EtatVisa != EtatVisa.NonVise && vVisa.EtatVisa != EtatVisa.Devise)
                    {
                        // This is the negation of the condition used by the Visé and Devisé
                        // filters. The row stays accepted unless the stamp type matches the
                        // current EstPrest mode.
                        vRetourPredicat = (!EstPrest
                                          || (vVisa.TypeVisa != TypeVisa.SociétéADonneur && vVisa.TypeVisa != TypeVisa.SociétéADonneurArchivé))
                                          && (EstPrest || !(vVisa.TypeVisa == TypeVisa.SociétéAReceveur));
                        if (!vRetourPredicat)
                        {
                            // On a remplis une des conditions, pas besoin d'aller plus loin
                            break;
                        }
                    }
                }
            }
            else
            {
                // Compte non visé
                vRetourPredicat = true;
            }

            return vRetourPredicat;
        }

        /// <summary>
        /// Lambda expression permettant de trier les types de solde
        /// </summary>
        /// <param name="ligne">ligne à filtrer</param>
        /// <returns>ligne est elle acceptable au filtre</returns>
        private bool EstLigneAccepteeTypeSolde(CompteConsultationBalanceUIView ligne)
        {
            bool vRetourPredicat = true;

            switch (Filtres.TypeSolde)
            {
                case TypeSolde.Debiteur:
                    // A null balance is rejected by both Debiteur and Crediteur, and so is a zero
                    // balance. Debiteur keeps strictly negative PSolde and Crediteur keeps
                    // strictly positive PSolde.
                    if (!ligne.PSolde.HasValue || ligne.PSolde.Value >= 0)
                    {
                        vRetourPredicat = false;
                    }
                    break;
                case TypeSolde.Crediteur:
                    if (!ligne.PSolde.HasValue || ligne.PSolde.Value <= 0)
                    {
                        vRetourPredicat = false;
                    }
                    break;
                case TypeSolde.TousPosition:
                default:
                    break;
            }

            return vRetourPredicat;
        }

        /// <summary>
        /// Lambda expression permettant de trier les comptes soldés par type
        /// </summary>
        /// <param name="ligne">ligne à filtrer</param>
        /// <returns>ligne est elle acceptable au filtre</returns>
        private bool EstLigneAccepteeTypeCptSoldes(CompteConsultationBalanceUIView ligne)
        {
            bool vRetourPredicat = true;

            switch (Filtres.TypeCptSoldes)
            {
                case TypeCptSoldes.Soldes:
                    // A null PSolde compares as not equal to 0, so an account with no balance is
                    // excluded from TousComptesSoldes. AENonSolde also excludes it, which means a
                    // null balance shows only when no settled-state filter is active.
                    if (ligne.PSolde != 0)
                    {
                        vRetourPredicat = false;
                    }
                    break;
                case TypeCptSoldes.NonSoldes:
                    if (ligne.PSolde == 0 || !ligne.PSolde.HasValue)
                    {
                        vRetourPredicat = false;
                    }
                    break;
                // EnUsage applies no condition here and accepts every row, the same as TousComptes
                // and Tous.
                case TypeCptSoldes.TousSoldes:
                    break;
                default:
                    break;
            }

            return vRetourPredicat;
        }

        /// <summary>
        /// Lambda expression permettant de trier les types de mouvement
        /// </summary>
        /// <param name="ligne">ligne à filtrer</param>
        /// <param name="pMoins1Present">Booléen permettant de savoir si le PMoins1 est sélectionné</param>
        /// <returns>ligne est elle acceptable au filtre</returns>
        private bool EstLigneAccepteeTypeMouvemente(CompteConsultationBalanceUIView ligne, bool pMoins1Present)
        {
            bool vRetourPredicat = true;

            switch (Filtres.TypeMouvemente)
            {
                case TypeMouvemente.Mouvementes:
                    // When PMoins1 is present, an account counts as having movements if either
                    // period has any. Without PMoins1, only PNbMvts counts.
                    if (ligne.PNbMvts == 0)
                    {
                        if (pMoins1Present)
                        {
                            if (ligne.PMoins1NbMvts == 0)
                            {
                                vRetourPredicat = false;
                            }
                        }
                        else
                        {
                            vRetourPredicat = false;
                        }
                    }
                    break;
                case TypeMouvemente.NonMouvementes:
                    // This is the mirror of Mouvementes. The account must have no movements in P,
                    // and also none in PMoins1 when that period is present.
                    if (ligne.PNbMvts == 0)
                    {
                        if (pMoins1Present)
                        {
                            if (ligne.PMoins1NbMvts != 0)
                            {
                                vRetourPredicat = false;
                            }
                        }
                    }
                    else
                    {
                        vRetourPredicat = false;
                    }
                    break;
                // This looks only at PNbMvtsHorsAN, whatever the value of pMoins1Present.
                case TypeMouvemente.MouvementesPHorsAN:
                    if (ligne.PNbMvtsHorsAN == 0)
                    {
                        vRetourPredicat = false;
                    }
                    break;
                case TypeMouvemente.TousMvt:
                default:
                    break;
            }

            return vRetourPredicat;
        }

        #endregion

        /// <summary>
        /// Déclaration du délégué de gestion de filtre pour la collection Comptes
        /// </summary>
        /// <param name="sender">object qui envoie la notification</param>
        /// <param name="e">ListPropertyEventArgs&lt;CompteConsultationBalanceUIView&gt;</param>
        private void ComptesProperty_Created(object sender, ListPropertyEventArgs<CompteConsultationBalanceUIView> e)
        {
            // These handlers are attached for every list view that is created, so totals and the
            // current position follow filtering and selection.
            e.ListView.FilteredCollectionChanged += this.ListView_FilteredCollectionChanged;
            e.ListView.SelectionChanged += this.ListView_SelectionChanged;
        }

        /// <summary>
        /// La liste à changé ==> Appel de la méthode de calcul des totaux
        /// </summary>
        /// <param name="sender">object qui envoie la notification</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        private void ListView_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CalculerDataTotauxSelectedItems();
        }

        /// <summary>
        /// La liste filtrée à changé ==> Positionnement sur le premier élément si aucun élément courant
        /// </summary>
        /// <param name="sender">object qui envoie la notification</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        private void ListView_FilteredCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var vListView = sender as ListView<CompteConsultationBalanceUIView>;

            // Only when nothing is current is the first filtered row made current. An existing
            // selection is kept.
            if (!vListView.IsNullOrEmpty() && vListView.FilteredCount > 0 && vListView.CurrentItem == null)
            {
                vListView.MoveCurrentTo(vListView[0]);
            }
        }

        /// <summary>
        /// Filtrer la liste des comptes avec le critère EstVisibleFiltreSecondaire
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">PreviewFilterEventArgs</param>
        private void ComptesProperty_PreviewFilter(object sender, PreviewFilterEventArgs<CompteConsultationBalanceUIView> e)
        {
            // Visibility is decided elsewhere through EstVisibleFiltreSecondaire, and this handler
            // only reads that flag. Reading .Value throws if the flag was never set.
            e.Accept = e.EntityView.EstVisibleFiltreSecondaire.Value;
        }

        /// <summary>
        /// Filtrer la liste des commentaires avec les critère EstVisibleFiltreRevision
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">PreviewFilterEventArgs</param>
        private void ListeCommentaireProperty_PreviewFilter(object sender, PreviewFilterEventArgs<CompteCommentairePeriodeView> e)
        {
            e.Accept = e.EntityView.EstVisibleFiltreRevision.Value;
        }

        /// <summary>
        /// Déclaration du délégué de changement de la liste des CriteresCommentaire
        /// </summary>
        /// <param name="sender">object qui envoie l'evenement</param>
        /// <param name="e">PrimitiveItemsChangedEventArgs&lt;CriteresCommentaireRevision&gt;</param>
        private void CriteresCommentaireProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<CriteresCommentaireRevision> e)
        {
            MiseAJourFiltreSecondaire();
        }

        /// <summary>
        /// Déclaration du délégué de changement de la liste des CriteresCommentaire
        /// </summary>
        /// <param name="sender">object qui envoie l'evenement</param>
        /// <param name="e">PrimitiveItemsChangingEventArgs&lt;CriteresCommentaireRevision&gt;</param>
        private void CriteresCommentaireProperty_ItemsChanging(object sender, PrimitiveItemsChangingEventArgs<CriteresCommentaireRevision> e)
        {
            // If saving the pending comment fails or is refused, the change to the comment
            // criteria is cancelled, so the comment edit is not lost.
            e.CancelItems = !SauvegardeCommentaireSiModification();
        }

        /// <summary>
        /// Déclaration du délégué de changement du type des comptes soldés
        /// </summary>
        /// <param name="sender">object qui envoie l'evenement</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs</param>
        private void TypeCptSoldesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeCptSoldes> e)
        {
            MiseAJourFiltreSecondaire();
        }

        /// <summary>
        /// Déclaration du délégué de changement du type des dolde
        /// </summary>
        /// <param name="sender">object qui envoie l'evenement</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs</param>
        private void TypeSoldeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeSolde> e)
        {
            MiseAJourFiltreSecondaire();
        }

        /// <summary>
        /// Déclaration du délégué de changement de l'etat du compte visa
        /// </summary>
        /// <param name="sender">object qui envoie l'evenement</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs</param>
        private void EtatCompteVisaProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, EtatCompteVisa> e)
        {
            MiseAJourFiltreSecondaire();
        }

        /// <summary>
        /// Déclaration du délégué de changement de type des mouvements
        /// </summary>
        /// <param name="sender">object qui envoie l'evenement</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs</param>
        private void TypeMouvementeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeMouvemente> e)
        {
            MiseAJourFiltreSecondaire();
        }

        /// <summary>
        /// Mise à jour des filtres secondaires
        /// </summary>
        private void MiseAJourFiltreSecondaire()
        {
            // Nothing is filtered while no item or account list is loaded.
            if (CurrentItem == null || CurrentItem.Comptes == null)
            {
                return;
            }

            // The selected account is captured before filtering because Filtrer and Refresh can
            // hide it. After the refresh it is used to reselect the same account or the nearest
            // one.
            CompteConsultationBalanceUIView vCptSelect = null;

            if (CurrentItem != null && CurrentItem.Comptes != null && CurrentItem.Comptes.CurrentItem != null)
            {
                vCptSelect = CurrentItem.Comptes.CurrentItem;
            }

            Filtrer();
            CalculerDataTotaux();
            // Refresh comes after Filtrer and CalculerDataTotaux, so the view re-reads the new
            // visibility flags before the intermediate subtotals are recomputed and the current
            // account is sought again.
            CurrentItem.Comptes.Refresh();
            CurrentItem.RecalculSousTotauxIntermediaire(PossedeJnlGestion);

            if (vCptSelect != null)
            {
                CompteConsultationBalanceUIView vCptTrouve = null;
                CompteConsultationBalanceUIView vCptTrouveApres = null;
                // The filtered rows are scanned in view order for the first code that is ordinally
                // greater than or equal to the old one. For example, if 401000 was selected and is
                // now hidden, the cursor moves to 401100 if that is the next visible code. This
                // only finds the nearest following account when the view is sorted by CompteCode.
                for (int i = 0; i < CurrentItem.Comptes.FilteredCount; i++)
                {
                    vCptTrouve = CurrentItem.Comptes.GetItemView(i);
                    if (string.Compare(vCptTrouve.CompteCode, vCptSelect.CompteCode, StringComparison.Ordinal) >= 0)
                    {
                        if (string.Compare(vCptTrouve.CompteCode, vCptSelect.CompteCode, StringComparison.Ordinal) == 0
                            || string.Compare(vCptTrouve.CompteCode, vCptSelect.CompteCode, StringComparison.Ordinal) > 0)
                        {
                            vCptTrouveApres = vCptTrouve;
                            break;
                        }
                    }
                }

                // If no visible code is at or after the old one, for instance when every remaining
                // code sorts before it or the list is empty, the cursor falls back to the first
                // row.
                if (vCptTrouveApres != null)
                {
                    CurrentItem.Comptes.MoveCurrentTo(vCptTrouveApres);
                }
                else
                {
                    CurrentItem.Comptes.MoveCurrentToFirst();
                }
            }
        }

        /// <summary>
        /// Déclaration du délégué de changement de type de mode fiscal ou de gestion
        /// </summary>
        /// <param name="sender">object qui envoie l'evenement</param>
        /// <param name="e">UpdatablePropertyChangedEventArgs&lt;CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, ModeFiscalGestion&gt;</param>
        private void ModeFiscalGestionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, ModeFiscalGestion> e)
        {
            // The tax or management mode change triggers a reload only once pending comment
            // changes have been saved. If the save does not go through, no refresh happens.
            if (SauvegardeCommentaireSiModification())
            {
                this.Actualiser();
            }
        }

        /// <summary>
        /// Création d'un filtre entity
        /// </summary>
        /// <returns>CriteresConsultationBalanceUI</returns>
        protected override CriteresConsultationBalanceUI CreerFiltreEntity()
        {
            // Every nested object gets its own new key. CriteresCommentaire starts as an empty
            // list instead of null, so the ItemsChanging and ItemsChanged handlers work on a real
            // collection.
            return new CriteresConsultationBalanceUI
            {
                Key = Guid.NewGuid(),
                Variation = new VariationUI
                {
                    Key = Guid.NewGuid(),
                    PPMoins1 = new PPMoins1UI { Key = Guid.NewGuid() },
                    PMoins1PMoins2 = new PMoins1PMoins2UI { Key = Guid.NewGuid() }
                },
                CriteresCommentaire = new List<CriteresCommentaireRevision>()
            };
        }
    }
}
