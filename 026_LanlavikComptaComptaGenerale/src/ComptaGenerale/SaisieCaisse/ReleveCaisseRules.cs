using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Gestion des règles relative aux relevés de caisses/coffres, aux créances clients, aux dépôts de fond.
    /// </summary>
    public class ReleveCaisseRules : IReleveCaisseRules
    {
        #region VARIABLE

        /// <summary>
        /// Dates of relevés whose theoretical or final fund came out negative during a
        /// recalculation. Nothing in this class clears it, so dates added by earlier calls on the
        /// same instance stay and feed the warning built in
        /// VerifieValidationReleveApresCalculEnregistrement.
        /// </summary>
        private readonly List<DateTime> _listErreurReleveEnregistrementReleve;

        private readonly ICaisseFournisseur _caisseService;

        private readonly IReleveCaisseFournisseur _releveCaisseService;

        private readonly IModeReglementCollaboratifFournisseur _modeReglementCollaboratifService;

        #endregion VARIABLE

        #region IMPLEMENTATEUR

        /// <summary>
        /// Constructor. All parameters are initialized.
        /// </summary>
        public ReleveCaisseRules(
            ICaisseFournisseur caisseService,
            IReleveCaisseFournisseur releveCaisseService,
            IModeReglementCollaboratifFournisseur modeReglementCollaboratifService)
        {
            this._caisseService = caisseService;

            this._releveCaisseService = releveCaisseService;

            this._modeReglementCollaboratifService = modeReglementCollaboratifService;

            // Only this constructor and the two-service one create the error date list. Instances
            // built with the other constructors must not run the stock recalculation, which adds
            // to it.
            this._listErreurReleveEnregistrementReleve = new List<DateTime>();
        }

        public ReleveCaisseRules(ICaisseFournisseur caisseService, IReleveCaisseFournisseur releveCaisseService)
        {
            this._caisseService = caisseService;
            this._releveCaisseService = releveCaisseService;
            this._listErreurReleveEnregistrementReleve = new List<DateTime>();
        }

        /// <summary>
        /// Leaves the caisse service and the error date list null. Only methods that use the mode
        /// and relevé services may be called on such an instance.
        /// </summary>
        public ReleveCaisseRules(
            IModeReglementCollaboratifFournisseur modeReglementCollaboratifService,
            IReleveCaisseFournisseur releveCaisseService)
        {
            this._modeReglementCollaboratifService = modeReglementCollaboratifService;
            this._releveCaisseService = releveCaisseService;
        }

        /// <summary>
        /// Only the mode service is set. Methods that touch the relevé or caisse service, or the
        /// error date list, cannot run on this instance.
        /// </summary>
        public ReleveCaisseRules(IModeReglementCollaboratifFournisseur modeReglementCollaboratifService)
        {
            this._modeReglementCollaboratifService = modeReglementCollaboratifService;
        }

        /// <summary>
        /// All services stay null. Only the methods that work purely on the objects passed in can
        /// be used.
        /// </summary>
        public ReleveCaisseRules()
        {
        }

        #endregion IMPLEMENTATEUR

        #region PUBLIC

        /// <summary>
        /// Calcul le total en credit du releve.
        /// </summary>
        /// <param name="releveCourant">Le releve en cours de saisie.</param>
        /// <param name="estDetailCreditActif">Boolean indiquant si le calcul du credit se fait en simplifier(valeurs cumuler dans le releve). </param>
        public void CalculTotalCreditRemboursementAvance(ReleveCaisse releveCourant, bool? estDetailCreditActif)
        {
            // The three totals are reset only when detailed credit is active or movements exist.
            // In the simplified mode with no movements, the totals typed on the relevé are kept,
            // and the loop below adds nothing to them.
            if ((estDetailCreditActif != null && estDetailCreditActif.Value) || !releveCourant.ListeMouvementCredit.IsNullOrEmpty())
            {
                releveCourant.MontantRembt = 0;

                releveCourant.MontantCredit = 0;

                releveCourant.MontantAvance = 0;
            }

            // Movement amounts left null count as zero, so a partly filled movement still adds its
            // other amounts.
            foreach (var mouvement in releveCourant.ListeMouvementCredit)
            {
                releveCourant.MontantRembt = releveCourant.MontantRembt + mouvement.MontantRemboursement.GetValueOrDefault();

                releveCourant.MontantCredit = releveCourant.MontantCredit + mouvement.MontantCredit.GetValueOrDefault();

                releveCourant.MontantAvance = releveCourant.MontantAvance + mouvement.MontantAvance.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Vérification de la cohérence de releveComptabilise par rapport au liste des relevés charger.
        /// </summary>
        /// <param name="listeReleveEnCoursSaisie">La liste des relevés en cours de saisie pour le dossier et le domaine consulter le datagrid.</param>
        /// <param name="listeReleveAComptabiliser">Liste des relevés que l'utilisateur souhaite compatbiliser.</param>
        public BusinessResult VerifierReleveAnterieurEnCoursSaisieComptabilisation(
            IList<ReleveCaisse> listeReleveEnCoursSaisie,
            IList<ReleveCaisse> listeReleveAComptabiliser)
        {
            var resultat = new BusinessResult();
            foreach (var releve in listeReleveAComptabiliser)
            {
                // A relevé cannot be posted while an earlier relevé of the same caisse or coffre
                // is still being entered. The error key depends on whether the relevé carries a
                // Caisse object (caisse) or not (coffre).
                if (!listeReleveEnCoursSaisie.Where(
                        p => p.CaisseId.IsEqual(releve.CaisseId) && p.DateReleve.IsLessThan(releve.DateReleve))
                        .IsNullOrEmpty())
                {
                    if (releve.Caisse != null)
                    {
                        resultat.AddError(
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "Collaboratif.SaisieCaisse.ReleveCaisse.ReleveCaissePreredentOuvert");
                    }
                    else
                    {
                        resultat.AddError(
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "Collaboratif.SaisieCaisse.ReleveCaisse.ReleveCoffrePreredentOuvert");
                    }
                }

                // The associated coffre is checked only while no error has been found yet. Once
                // any relevé fails, the coffre check is skipped for all later relevés in the loop.
                if (resultat.IsSuccess && !releve.CoffreIdReleveCoffreAssocie.IsNullOrEmpty()
                    && !listeReleveEnCoursSaisie.Where(
                            p => p.CaisseId.IsEqual(releve.CoffreIdReleveCoffreAssocie)
                                 && p.DateReleve.IsLessThan(releve.DateReleve)).IsNullOrEmpty())
                {
                    resultat.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        "Collaboratif.SaisieCaisse.ReleveCaisse.RelevePreredentCoffreAssocieOuvert");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Verification si le relevé est dans l'état EnCoursDeSaisie.
        /// </summary>
        /// <param name="releveCaisse">Le relevé en cours.</param>
        public BusinessResult VerifierReleveEnCoursSaisie(ReleveCaisse releveCaisse)
        {
            var resultat = new BusinessResult();

            if (releveCaisse.EtatReleve != EtatReleveCaisse.EnCoursSaisie)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurSuppressionReleve");
            }

            return resultat;
        }

        /// <summary>
        /// Initialisation des informations de la caisse.
        /// </summary>
        /// <param name="repriseRelevePrec">Reprise du relevé précédant.</param>
        /// <param name="releveCourant">Le relevé courant a utilisé pour l'enregistrement.</param>
        /// <param name="listeStockCaisseInitialise">Liste des stockCaisse récuperé en base .</param>
        /// <param name="listeModeReglement">Liste des mode de réglements.</param>
        public void InitialiseInformationReleve(
            bool repriseRelevePrec,
            ReleveCaisse releveCourant,
            IList<StockCaisse> listeStockCaisseInitialise,
            IList<ModeReglementCaisse> listeModeReglement)
        {
            releveCourant.RepriseRelevePrec = repriseRelevePrec;
            // ToList gives the relevé its own list, so adding to or removing from the passed list
            // afterwards does not affect it.
            releveCourant.ListeStockCaisseInitial = listeStockCaisseInitialise.ToList();

            if (!listeModeReglement.IsNullOrEmpty())
            {
                foreach (var stock in releveCourant.ListeStockCaisseInitial)
                {
                    // First throws if no payment mode matches the stock's mode. Every mode in the
                    // list must also be a ModeReglementCollaboratif, or the cast throws.
                    var modReglement = listeModeReglement.First(p => ((ModeReglementCollaboratif)p).Id.IsEqual(stock.ModeReglementId));
                    // The rate is overwritten only when the mode carries a rate. Otherwise the
                    // stock keeps the rate it already had.
                    if (modReglement.TauxChange != null)
                    {
                        stock.TauxChange = modReglement.TauxChange.TauxChangeCaisse;
                    }
                }
            }

            // Each final stock starts as a copy of its initial stock with a new Id. With no
            // activity, the fund therefore passes through unchanged until a recalculation.
            foreach (var stock in releveCourant.ListeStockCaisseInitial)
            {
                var stockFinal = new StockCaisse
                                     {
                                         TypeStockId = TypeStock.FondFinal,
                                         CaisseId = stock.CaisseId,
                                         DomaineId = stock.DomaineId,
                                         DossierId = stock.DossierId,
                                         EstACree = stock.EstACree,
                                         Id = Guid.NewGuid(),
                                         ModeReglementId = stock.ModeReglementId,
                                         ReleveId = stock.ReleveId,
                                         TauxChange = stock.TauxChange,
                                         Montant = stock.Montant,
                                         MontantDevise = stock.MontantDevise,
                                         Nombre = stock.Nombre
                                     };
                releveCourant.ListeStockCaisseFinal.Add(stockFinal);
            }

            // A relevé marked without activity keeps whatever state it already had. All others are
            // forced back to entry in progress.
            if (!releveCourant.EstSansActivite.GetValueOrDefault())
            {
                releveCourant.EtatReleve = EtatReleveCaisse.EnCoursSaisie;
            }

            releveCourant.DtCreationReleve = DateTime.Now;
            // A relevé that has no control level yet defaults to physical cash control. A level
            // that is already set is kept.
            if (!releveCourant.TypeControleCaisse.HasValue)
            {
                releveCourant.TypeControleCaisse = NiveauControleCaisse.ControlesComplets;
            }
        }

        /// <summary>
        /// Vérification de l'état du relevé.
        /// </summary>
        /// <param name="releveCourantEnBase">Le relevé courant à modifié.</param>
        public BusinessResult VerifValideCaissierReleve(ReleveCaisse releveCourantEnBase)
        {
            var resultat = new BusinessResult<ReleveCaisse>();
            // Only the Comptabilise state blocks here. Every other state passes.
            if (releveCourantEnBase.EtatReleve == EtatReleveCaisse.Comptabilise)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurEtatReleve");
            }

            return resultat;
        }

        /// <summary>
        /// Vérification de l'état du relevé.
        /// </summary>
        /// <param name="releveCourant">Le relevé courant à modifié.</param>
        public BusinessResult VerifierEnCoursSaisieReleve(ReleveCaisse releveCourant)
        {
            BusinessResult resultat = new BusinessResult();
            if (releveCourant.EtatReleve == EtatReleveCaisse.Comptabilise)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurEtatReleveModifie");
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle l'état du relevé préredent du coffre associer, si il est ouvert on l'ouvre aussi, fermé renvoi un warning.
        /// </summary>
        /// <param name="releveCourant">Le relevé en cours de saisie.</param>
        /// <returns>Fermer/Ouvert le relevé du coffre et renvoie un warning a afficher.</returns>
        public BusinessResult CtrlReleveCoffreAssocie(ReleveCaisse releveCourant)
        {
            var resultat = new BusinessResult();

            // The associated coffre relevé is resolved or created only when none is linked yet.
            if (releveCourant.ReleveCoffreAssocieId.IsNullOrEmpty())
            {
                resultat = this.AjouteInitialiseReleveCoffreAssocie(releveCourant);
                // Stop when the caisse has no associated coffre, because the Id stays empty. Stop
                // also when the lookup or creation failed.
                if (!resultat.IsSuccess || releveCourant.ReleveCoffreAssocieId.IsNullOrEmpty())
                {
                    return resultat;
                }
            }

            var relevecoffre = this._releveCaisseService.ChargerReleveParId(
                releveCourant.ReleveCoffreAssocieId.Value,
                releveCourant.DossierId,
                releveCourant.DomaineId);

            if (!relevecoffre.IsSuccess)
            {
                resultat.Merge(relevecoffre);
                return resultat;
            }

            // The caisse relevé can proceed only while the coffre relevé is still being entered.
            // Any other coffre state gives an error.
            resultat.Merge(this.VerifieCoffreEnCoursSaisie(relevecoffre.Value));

            return resultat;
        }

        /// <summary>
        /// Vérification de l'état du relevé dont on veut supprimer l'état.
        /// </summary>
        /// <param name="listeReleveCaisse">Liste des relévés comptabilisés postérieurs au releveCourant.</param>
        public BusinessResult VerifierRelevePosterieur(IList<ReleveCaisse> listeReleveCaisse)
        {
            var resultat = new BusinessResult();
            if (!listeReleveCaisse.IsNullOrEmpty())
            {
                // Only the first relevé decides whether the caisse or the coffre message is used,
                // because the list is assumed to hold relevés of a single caisse or coffre.
                if (listeReleveCaisse.First().Caisse != null)
                {
                    resultat.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        "Collaboratif.SaisieCaisse.ReleveCaisse.CaissePossedeRelevePosterieur");
                }
                else
                {
                    resultat.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        "Collaboratif.SaisieCaisse.ReleveCaisse.CoffrePossedeRelevePosterieur");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérification de l'état de la caisse associée au coffre.
        /// </summary>
        /// <param name="listeReleveCaisse">La liste des releves de la caisse.</param>
        public BusinessResult VerifierReleveCaisseAssocie(IList<ReleveCaisse> listeReleveCaisse)
        {
            var resultat = new BusinessResult();

            // Any relevé in the list blocks the reset, whatever its state.
            if (!listeReleveCaisse.IsNullOrEmpty())
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurReinitialisation");
            }

            return resultat;
        }

        /// <summary>
        /// Permet de vérifier la cohérence des soldes prévisionnels.
        /// </summary>
        /// <param name="encaissementTheorique">Encaissement théorique.</param>
        /// <param name="releveCaisse">Releve de caisse en cours.</param>
        /// <param name="estCreditSimplifie">Boolean indiquant si le credit est en version simplifié.</param>
        /// <param name="estErreur">Boolean indiquant si l'on souhaite une erreur (sinon en warning).</param>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult ControleCoherenceCaisse(
            decimal encaissementTheorique,
            ReleveCaisse releveCaisse,
            bool estCreditSimplifie,
            bool estErreur)
        {
            var resultat = new BusinessResult();

            // A sale with a null MontantTTC is skipped by Sum. The comparison below is made
            // against the TTC turnover.
            var chiffreaffaire = releveCaisse.ListeReleveVentes.Sum(p => p.MontantTTC);
            var creditRecu = 0m;
            var remboursementCredit = 0m;
            var avanceAccordee = 0m;
            // Simplified credit takes the totals stored on the relevé. Detailed credit sums the
            // movements in the database, and a failed load leaves the result failed, so no
            // coherence check runs.
            if (estCreditSimplifie)
            {
                creditRecu = releveCaisse.MontantCredit.GetValueOrDefault();
                remboursementCredit = releveCaisse.MontantRembt.GetValueOrDefault();
                avanceAccordee = releveCaisse.MontantAvance.GetValueOrDefault();
            }
            else
            {
                var resultatMouvement = this._releveCaisseService.ChargerSommeMouvementParReleve(releveCaisse.DossierId, releveCaisse.Id, releveCaisse.DomaineId);
                resultat.Merge(resultatMouvement);
                if (resultat.IsSuccess)
                {
                    creditRecu = resultatMouvement.Value.MontantCredit.GetValueOrDefault();
                    remboursementCredit = resultatMouvement.Value.MontantRemboursement.GetValueOrDefault();
                    avanceAccordee = resultatMouvement.Value.MontantAvance.GetValueOrDefault();
                }
            }

            if (resultat.IsSuccess)
            {
                // Example: takings 1000 + credit received 50 − repayments 20 − advances 30 = 1000.
                // This must equal the sales total exactly. The decimal comparison allows no
                // tolerance, so a difference of 0.01 already fails.
                decimal calculSortieFonds = encaissementTheorique + creditRecu - remboursementCredit - avanceAccordee;
                // True means the figures agree. The two checks below fire only when this value is
                // false.
                bool estErrorControle = chiffreaffaire == calculSortieFonds;

                // The same message is raised as an error or as a warning, depending on the
                // caller's estErreur flag.
                if (!estErrorControle && estErreur)
                {
                    resultat.AddError(
                        COBusinessErrorKinds.ErreurInattendue,
                        "Collaboratif.SaisieCaisse.ReleveReglementCaisse.ReglementTheoriqueIncoherent");
                }

                if (!estErrorControle && !estErreur)
                {
                    resultat.AddWarning(
                        COBusinessErrorKinds.ErreurInattendue,
                        "Collaboratif.SaisieCaisse.ReleveReglementCaisse.ReglementTheoriqueIncoherent");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Sauvegarde d'un taux de change.
        /// </summary>
        /// <param name="releveReglementCaisse">le réglement caisse.</param>
        /// <param name="dateReleve"> date du releve.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult EnregistrerTauxChange(ReleveReglementCaisse releveReglementCaisse, DateTime dateReleve)
        {
            // The rate is saved as the caisse rate of the mode for the relevé date. The overloads
            // below save a stock rate, or a bank rate for deposits.
            var tauxChangeModReglement = new TauxChangeModeReglement
                                             {
                                                 DomaineId = releveReglementCaisse.DomaineId,
                                                 DossierId = releveReglementCaisse.DossierId,
                                                 ModeReglementId = releveReglementCaisse.ModeReglementId,
                                                 Date = dateReleve,
                                                 TauxChangeCaisse = releveReglementCaisse.TauxChange
                                             };
            return this._modeReglementCollaboratifService.EnregistrerTauxChange(tauxChangeModReglement);
        }

        /// <summary>
        /// Calcul de la somme des fond theorique sauvegardé.
        /// </summary>
        /// <param name="listeReglement">La liste des reglement du relevé précédant.</param>
        /// <param name="releveCourant">Le releveCaisse en cours.</param>
        /// <returns>Résultat du calcul des relevé.</returns>
        public decimal SommeReglementTheorique(IList<ReleveReglementCaisse> listeReglement, ReleveCaisse releveCourant)
        {
            // Adds up the theoretical settlement of each of the current relevé's modes. The value
            // from listeReglement is used when that list has the same mode; otherwise the current
            // relevé's own value is used. A null value counts as zero.
            return
                (from releveReglementCaisse in releveCourant.ListeReleveReglementCaisses
                 let reglementEnCours =
                     listeReglement.FirstOrDefault(p => p.ModeReglementId.IsEqual(releveReglementCaisse.ModeReglementId))
                 select
                     new { releveReglementCaisse, reglementEnCours }).Sum(
                     a =>
                         {
                             if (a.reglementEnCours == null)
                             {
                                 return a.releveReglementCaisse.ReglementTheorique.GetValueOrDefault();
                             }

                             return a.reglementEnCours.ReglementTheorique.GetValueOrDefault();
                         });
        }

        /// <summary>
        /// Calcul des valeurs des fond théoriques pour chaque modes réglements avant enregistrement.
        /// </summary>
        /// <param name="releveCourant">Le relevé courant pour accèder aux stocks initiaux.</param>
        /// <param name="listeReleveReglement">La liste des réglements théoriques.</param>
        public void CalculerListeFondTheoriqueReglementACreer(ReleveCaisse releveCourant, IList<ReleveReglementCaisse> listeReleveReglement)
        {
            foreach (var releveReglement in listeReleveReglement)
            {
                // Only lines flagged for creation are recalculated. A null relevé leaves every
                // line as it is.
                if (releveReglement.EstACreer && releveCourant != null)
                {
                    var montantTheoriqueSansFond = releveReglement.ReglementTheorique;
                    // Only the first incoming transaction aimed at this caisse and relevé for the
                    // mode is counted, not the sum of all of them.
                    var stock = releveCourant?.ListeStockCaisseInitial.FirstOrDefault(p => p.ModeReglementId.IsEqual(releveReglement.ModeReglementId));
                    var transaction =
                        releveCourant.ListeTransaction.FirstOrDefault(
                            p =>
                            p.CaisseDestinationId.IsEqual(releveCourant.CaisseId)
                            && p.ReleveCaisseDestinationId.IsEqual(releveCourant.Id)
                            && p.ModeReglementId.IsEqual(releveReglement.ModeReglementId));

                    var apportSortieDepenseCalcul =
                        CalculMontantDepenseApportSortie(releveCourant, releveReglement);

                    var montantFondReglement = ConvertirDecimalNullableEnDecimal(stock?.Montant);
                    var montantTransaction = ConvertirDecimalNullableEnDecimal(transaction?.Montant);
                    // Example: settlements 200 + opening fund 100 +
                    // expense/contribution/withdrawal balance −30 + incoming transaction 50 = 320.
                    // Missing stocks and transactions count as zero.
                    releveReglement.FondTheorique =
                        montantTheoriqueSansFond + montantFondReglement + apportSortieDepenseCalcul + montantTransaction;

                    var montantFondReglementEnDevise = ConvertirDecimalNullableEnDecimal(releveReglement.MontantDeviseReglementTheorique);
                    var montantFondStockEnDevise = ConvertirDecimalNullableEnDecimal(stock?.MontantDevise);
                    var montantTransactionEnDevise = ConvertirDecimalNullableEnDecimal(transaction?.MontantDevise);

                    // The foreign-currency fund does not include expenses, contributions or
                    // withdrawals. It adds only the settlement, the stock and the transaction
                    // amounts in currency.
                    releveReglement.FondTheoriqueDevise = montantFondReglementEnDevise + montantFondStockEnDevise + montantTransactionEnDevise;
                }
            }
        }

        /// <summary>
        /// Calcul des montants des dépenses apports et sorties.
        /// </summary>
        /// <param name="releveCourant">Le relevé courant pour accèder aux stocks initiaux.</param>
        /// <param name="releveReglement">Le releveReglementCaisse pour accedé au reglement théorique.</param>
        public static decimal CalculMontantDepenseApportSortie(ReleveCaisse releveCourant, ReleveReglementCaisse releveReglement)
        {
            decimal fonThoriqueDepenseApport = 0;
            // Entries without a TTC amount are left out. Other category types fall through the
            // switch and add nothing.
            foreach (var listeReleveDepenseApportSortie in releveCourant.ListeReleveDepenseApportSortie.Where(p => p.ModeReglementId.IsEqual(releveReglement.ModeReglementId) && p.MontantTTC.HasValue))
            {
                switch (listeReleveDepenseApportSortie.TypeCategorieCaisseId)
                {
                    // Expenses and withdrawals lower the fund and contributions raise it. Example:
                    // contribution 50, expense 20, withdrawal 10 gives +20.
                    case TypeCategorieCaisse.Depense:
                        fonThoriqueDepenseApport -= listeReleveDepenseApportSortie.MontantTTC.Value;
                        break;
                    case TypeCategorieCaisse.Apport:
                        fonThoriqueDepenseApport += listeReleveDepenseApportSortie.MontantTTC.Value;
                        break;
                    case TypeCategorieCaisse.Sortie:
                        fonThoriqueDepenseApport -= listeReleveDepenseApportSortie.MontantTTC.Value;
                        break;
                }
            }

            return fonThoriqueDepenseApport;
        }

        /// <summary>
        /// Conversion d'un decimal nullable en decimal.
        /// </summary>
        /// <param name="decimalSource">Decimal a convertir.</param>
        /// <returns>Le decimal le résultat du decimal source ou la valeur null.</returns>
        internal static decimal ConvertirDecimalNullableEnDecimal(decimal? decimalSource)
        {
            return decimalSource.GetValueOrDefault();
        }

        /// <summary>
		/// Sauvegarde d'un taux de change.
		/// </summary>
		/// <param name="stockCaisse">Le stock contenant le taux.</param>
		/// <param name="dateReleve">date du releve.</param>
		/// <returns>Le résultat de l'opération.</returns>
        public BusinessResult EnregistrerTauxChange(StockCaisse stockCaisse, DateTime dateReleve)
        {
            var tauxChangeModReglement = new TauxChangeModeReglement
                                             {
                                                 DomaineId = stockCaisse.DomaineId,
                                                 DossierId = stockCaisse.DossierId,
                                                 ModeReglementId = stockCaisse.ModeReglementId,
                                                 Date = dateReleve,
                                                 TauxChangeCaisse = stockCaisse.TauxChange
                                             };
            return this._modeReglementCollaboratifService.EnregistrerTauxChange(tauxChangeModReglement);
        }

        /// <summary>
        /// Enregistrement de la reprise du relevé précédent.
        /// </summary>
        /// <param name="releveCaisseId">Identifiant du releve.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="caisseId">Identifiant la caisse.</param>
        /// <param name="repriseRelevePrec">Boolean concernant la reprise du relevé précédent.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public BusinessResult EnregistrerRepriseRelevePrecedant(
            Guid releveCaisseId,
            int domaineId,
            Guid dossierId,
            Guid caisseId,
            bool repriseRelevePrec)
        {
            return
                this._releveCaisseService.EnregistrerRepriseRelevePrecedant(
                    releveCaisseId,
                    domaineId,
                    dossierId,
                    caisseId,
                    repriseRelevePrec);
        }

        /// <summary>
        /// Alimentation des stocks initiaux en fonction des stock finaux du précédent relevé.
        /// </summary>
        /// <param name="listeStockCaisses">Liste des stocks du releve.</param>
        /// <param name="listeStockCaisseFinaux">Liste des stocks finaux avec le taux du precedant relevé.</param>
        /// <returns>La liste des stocks mise à jours.</returns>
        public IList<StockCaisse> InitialiseStockInitial(
            IList<StockCaisse> listeStockCaisses,
            IList<StockCaisse> listeStockCaisseFinaux)
        {
            // Only stocks flagged for creation take over the previous final values. Stocks with no
            // final stock for the same mode keep their current values.
            foreach (var stockCaisse in listeStockCaisses.Where(p => p.EstACree))
            {
                var stockCaisseFinauxPrecedent =
                    listeStockCaisseFinaux.FirstOrDefault(p => p.ModeReglementId.IsEqual(stockCaisse.ModeReglementId));
                if (stockCaisseFinauxPrecedent != null)
                {
                    // When the previous final has a positive currency amount and rate, the amount
                    // is rebuilt from the currency value instead of being copied.
                    if (stockCaisseFinauxPrecedent.MontantDevise > 0 && stockCaisseFinauxPrecedent.TauxChange > 0)
                    {
                        stockCaisse.TauxChange = stockCaisseFinauxPrecedent.TauxChange;
                        stockCaisse.MontantDevise = stockCaisseFinauxPrecedent.MontantDevise;
                        // Example: 150 in currency at a rate of 1.5 gives an amount of 100.
                        stockCaisse.Montant = stockCaisseFinauxPrecedent.MontantDevise / stockCaisse.TauxChange;
                        stockCaisse.Nombre = stockCaisseFinauxPrecedent.Nombre;
                    }
                    else
                    {
                        stockCaisse.Montant = stockCaisseFinauxPrecedent.Montant;
                        stockCaisse.MontantDevise = stockCaisseFinauxPrecedent.MontantDevise;
                        stockCaisse.Nombre = stockCaisseFinauxPrecedent.Nombre;
                    }
                }
            }

            return listeStockCaisses;
        }

        /// <summary>
        /// Permet de calculer les valeurs manquantes nécessaires pour un relevé de vente.
        /// </summary>
        /// <param name="listeReleveVenteCaisses">Liste des relevés de vente.</param>
        /// <returns>Liste des relevés de ventes complétés.</returns>
        public IEnumerable<ReleveVenteCaisse> CalculMontantReleveVente(IEnumerable<ReleveVenteCaisse> listeReleveVenteCaisses)
        {
            foreach (var releveVenteCaisse in listeReleveVenteCaisses)
            {
                // Vérification du montant TTC et du taux de TVA puis on affecte 0 montant non renseignés.
                if (!releveVenteCaisse.MontantTTC.HasValue || releveVenteCaisse.MontantTTC.Value == decimal.Zero)
                {
                    releveVenteCaisse.MontantTVA = 0;
                    releveVenteCaisse.MontantHT = 0;
                }
                else
                {
                    // A missing or non-positive rate is forced to 0. The formula below then gives
                    // HT = TTC and VAT = 0.
                    if (!releveVenteCaisse.TauxTVA.HasValue || releveVenteCaisse.TauxTVA.Value <= decimal.Zero)
                    {
                        releveVenteCaisse.TauxTVA = 0;
                        releveVenteCaisse.MontantTVA = 0;
                        releveVenteCaisse.MontantHT = releveVenteCaisse.MontantTTC;
                    }

                    // HT is rounded to 2 decimals and VAT is taken as the remainder, so HT + VAT
                    // always equals TTC. Example: TTC 120 at 20 % gives HT 100.00 and VAT 20.00.
                    releveVenteCaisse.MontantHT = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, releveVenteCaisse.MontantTTC.Value / (1 + (releveVenteCaisse.TauxTVA.Value / 100)), 2);
                    releveVenteCaisse.MontantTVA = releveVenteCaisse.MontantTTC - releveVenteCaisse.MontantHT;
                }
            }

            return listeReleveVenteCaisses;
        }

        /// <summary>
        /// Calcul des montants d'un credit.
        /// </summary>
        /// <param name="credit">Creedit client caisse.</param>
        /// <param name="listeMouvement">Liste de mouvement du credit.</param>
        public void CalculCreditClientCaisse(
            CreditClientCaisse credit, // le credit courant
            IList<MouvementCreditCaisse> listeMouvement) // la liste de mouvements du credit
        {
            decimal montacalcul = 0;
            if (credit.MouvementCreditCaisse != null)
            {
                var mouvementCourant = credit.MouvementCreditCaisse;
                // At most one movement per relevé is kept. An existing movement for the same
                // relevé is replaced by the current one, which is then appended.
                if (!listeMouvement.Select(p => p).Where(p => p.ReleveCaisseId.IsEqual(mouvementCourant.ReleveCaisseId)).IsNullOrEmpty())
                {
                    var mouvementAsupprimer = listeMouvement.FirstOrDefault(p => p.ReleveCaisseId.IsEqual(mouvementCourant.ReleveCaisseId));
                    if (mouvementAsupprimer != null)
                    {
                        listeMouvement.Remove(mouvementAsupprimer);
                    }
                }

                // The passed list is changed in place, so the caller sees the replaced movement
                // too.
                listeMouvement.Add(mouvementCourant);
            }

            foreach (var mouvement in listeMouvement)
            {
                // Balance = credit − repayment − advance, with nulls as zero. Example: movements
                // (100, 0, 0) and (0, 40, 10) give 50.
                montacalcul = montacalcul + (mouvement.MontantCredit.GetValueOrDefault()
                                             - mouvement.MontantRemboursement.GetValueOrDefault()
                                             - mouvement.MontantAvance.GetValueOrDefault());
            }

            credit.MontantTotal = montacalcul;
        }

        /// <summary>
        /// Calcule du montant pour une ligne du bdd.
        /// </summary>
        /// <param name="creditClient">Le credit du client.</param>
        /// <param name="releveCaisseId">L'identifiant du relevé en cours.</param>
        /// <param name="listeMouvement">La liste des mouvements du credit.</param>
        public void CalculerMontantCreditDateReleve(
            CreditClientCaisse creditClient,
            Guid releveCaisseId,
            IList<MouvementCreditCaisse> listeMouvement)
        {
            // Nullable arithmetic: one null amount in any counted movement makes the whole total
            // null.
            decimal? montacalcul = 0;
            if (!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(listeMouvement))
            {
                // Sums only this credit's movements from other relevés, so the total shows the
                // balance without the current relevé's movement.
                foreach (var mouvement in
                    listeMouvement.Select(p => p).Where(p => p.CreditClientCaisseId.IsEqual(creditClient.Id))
                        .Where(p => !p.ReleveCaisseId.Equals(releveCaisseId)))
                {
                    montacalcul = montacalcul + (mouvement.MontantCredit
                                                 - mouvement.MontantRemboursement
                                                 - mouvement.MontantAvance);
                }
            }

            creditClient.MontantTotalDateReleve = montacalcul;

            // The movement already entered on this relevé for this credit is attached for editing.
            // When there is none, the existing MouvementCreditCaisse is left unchanged.
            if (!listeMouvement.IsNullOrEmpty() && !listeMouvement.Where(
                                           p => p.ReleveCaisseId.IsEqual(releveCaisseId)
                                                && p.CreditClientCaisseId.IsEqual(creditClient.Id)).IsNullOrEmpty())
            {
                creditClient.MouvementCreditCaisse =
                    listeMouvement.FirstOrDefault(
                        p => p.ReleveCaisseId.IsEqual(releveCaisseId) && p.CreditClientCaisseId.IsEqual(creditClient.Id));
            }
        }

        /// <summary>
        /// Calcul de l'aperçu avant nouveau mouvement sur le CreditClientCaisse.
        /// </summary>
        /// <param name="credit">Credit client courant.</param>
        public void CalculMontantNouveauCredit(CreditClientCaisse credit)
        {
            var mouvementcourant = credit.MouvementCreditCaisse;
            if (mouvementcourant != null)
            {
                // The preview total is the current movement alone. Any null amount makes it null.
                credit.MontantTotal = mouvementcourant.MontantCredit - mouvementcourant.MontantRemboursement
                                      - mouvementcourant.MontantAvance;
            }
        }

        /// <summary>
        /// Vérfication de l'égalitée du releve et du credit.
        /// </summary>
        /// <param name="credit">Le credit concerner par la derniere modification.</param>
        public BusinessResult ControlerMontantRemboursement(CreditClientCaisse credit)
        {
            var resultat = new BusinessResult();
            // Needs a non-null MouvementCreditCaisse. Example: total 30, repayment 50, credit 0
            // gives −20, which is an error. A null amount makes the result null, and the check
            // then does not fire.
            var calculcoherence = credit.MontantTotal - credit.MouvementCreditCaisse.MontantRemboursement
                                  + credit.MouvementCreditCaisse.MontantCredit;

            if (calculcoherence < 0)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.CreditClientCaisse.ControlerMontantRemboursement");
            }

            return resultat;
        }

        /// <summary>
        /// Vérification de l'égalité à zero du montant total du credit pour validation des étape de modification et suppression.
        /// </summary>
        /// <param name="montantTotal">Le montant total après la dernière modifications.</param>
        public BusinessResult ControleMontantTotalCredit(decimal? montantTotal)
        {
            var result = new BusinessResult();
            // A null total also counts as non-zero and is rejected.
            if (montantTotal != 0)
            {
                result.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.CreditClientCaisse.ControleMontantTotalCredit");
            }

            return result;
        }

        /// <summary>
        /// Contrôle si la liste est non vide.
        /// </summary>
        /// <param name="listeMouvement">Liste des mouvements.</param>
        /// <returns>Retour un avertissement si il y a des mouvements postérieurs.</returns>
        public BusinessResult ControlerExistanceMouvementPosterieur(List<MouvementCreditCaisse> listeMouvement)
        {
            var result = new BusinessResult();
            if (!listeMouvement.IsNullOrEmpty())
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.CreditClientCaisse.ControlerExistanceMouvementPosterieur");
            }

            return result;
        }

        /// <summary>
        /// Contrôle si la liste est nulle.
        /// </summary>
        /// <param name="listeMouvement">Liste des mouvements.</param>
        /// <returns>Retour un avertissement si il y a des mouvements postérieurs.</returns>
        public BusinessResult ControlerExistanceMouvements(List<MouvementCreditCaisse> listeMouvement)
        {
            var result = new BusinessResult();
            if (!listeMouvement.IsNullOrEmpty())
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.CreditClientCaisse.ControlerExistanceMouvements");
            }

            return result;
        }

        /// <summary>
        /// Vérification de la cohérence de la transaction.
        /// </summary>
        /// <param name="transaction">La transaction.</param>
        public BusinessResult VerifierCoherenceTransaction(TransactionCaisse transaction)
        {
            var resultat = new BusinessResult();
            // A transfer is rejected when source and destination share the caisse or share the
            // relevé.
            if (transaction.CaisseDestinationId.IsEqual(transaction.CaisseId) || (transaction.ReleveCaisseDestinationId.IsEqual(transaction.ReleveCaisseId)))
            {
                resultat.AddError(1, "Erreur cohérence transaction, (CaisseId = CaisseDestinationId).");
            }

            return resultat;
        }

        /// <summary>
        /// Vérification du contenu coffre en fonction du montant de la dépense.
        /// </summary>
        /// <param name="nouvelleTransaction">Nouvelle transaction.</param>
        /// <param name="contenuAvantApport">Contenu coffre.(Fond + reglement + apport)</param>
        public BusinessResult ControlerMontantTransaction(decimal? nouvelleTransaction, decimal? contenuAvantApport)
        {
            var resultat = new BusinessResult();
            // A missing coffre content is always rejected. A null new transaction compares as
            // false, so it passes.
            if (!contenuAvantApport.HasValue || nouvelleTransaction > contenuAvantApport)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.TransactionCaisse.ApportSupContenuCoffre");
            }

            return resultat;
        }

        /// <summary>
        /// Calcul le nouveau montant du stock final.
        /// </summary>
        /// <param name="stock">Le stockfinal avec l'ancien montant.</param>
        /// <param name="ancienneTransaction">L'ancienne trasancation de l'apport. </param>
        /// <param name="nouvelleTransaction">Le nouveau montant de la transaction. </param>
        public void CalculerNouveauStockFinal(StockCaisse stock, decimal? ancienneTransaction, decimal? nouvelleTransaction)
        {
            // Example: amount 500, old transfer 100, new transfer 150 gives 450. A null new amount
            // makes the stock amount null.
            stock.Montant = stock.Montant - (nouvelleTransaction - ancienneTransaction.GetValueOrDefault());
        }

        /// <summary>
        /// Vérifie l'existance du stockfinale.
        /// </summary>
        /// <param name="stock">Le stock final CTP.</param>
        public BusinessResult ControlerExistanceStockFinal(StockCaisse stock)
        {
            var resultat = new BusinessResult();
            if (stock == null)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.TransactionCaisse.ErreurStock");
            }

            return resultat;
        }

        /// <summary>
        /// Vérification global de la cohérence du mouvement.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="montanntTTC">Montant TTC.</param>
        /// <param name="montantTVA">Montant TVA.</param>
        public BusinessResult ControlerCoherenceMouvement(decimal? montantHT, decimal? montanntTTC, decimal? montantTVA)
        {
            var resultat = new BusinessResult();

            // The sign check runs first, so negative amounts never reach the TTC = HT + VAT check.
            resultat = ControlerMontantPositif(montantHT, montanntTTC, montantTVA);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            resultat = ControlerMontantDepense(montantHT, montanntTTC, montantTVA);

            return resultat;
        }

        /// <summary>
        /// Vérification de cohérence entre les montants de la dépense.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="montanntTTC">Montant TTC.</param>
        /// <param name="montantTVA">Montant TVA.</param>
        private static BusinessResult ControlerMontantDepense(decimal? montantHT, decimal? montanntTTC, decimal? montantTVA)
        {
            var resultat = new BusinessResult();

            // Exact equality with no rounding tolerance. When all three amounts are null, both
            // sides are null and the check passes.
            if (montanntTTC != montantHT + montantTVA)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveDepenseApportSortie.ErreurMontantTTC");
            }

            return resultat;
        }

        /// <summary>
        /// Vérification des montants pour le mouvement.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="montanntTTC">Montant TTC.</param>
        /// <param name="montantTVA">Montant TVA.</param>
        private static BusinessResult ControlerMontantPositif(decimal? montantHT, decimal? montanntTTC, decimal? montantTVA)
        {
            var resultat = new BusinessResult();
            // Null amounts compare as false here, so only amounts that are present and negative
            // are rejected.
            if (montantHT < 0 || montanntTTC < 0 || montantTVA < 0)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveDepenseApportSortie.ErreurMontantTTC");
            }

            return resultat;
        }

        /// <summary>
        /// Méthode enregistrant le taux de change en base.
        /// </summary>
        /// <param name="depotFondCaisse">Le dépot de fond.</param>
        /// <param name="dateReleve">Date du relevé de caisse.</param>
        /// <returns>Le résultat de l'opération d'enregistrement.</returns>
        public BusinessResult EnregistrerTauxChange(DepotFondCaisse depotFondCaisse, DateTime dateReleve)
        {
            // Deposits save the bank rate, not the caisse rate that the other overloads save.
            TauxChangeModeReglement tauxChangeModReglement = new TauxChangeModeReglement
                                                                 {
                                                                     DomaineId = depotFondCaisse.DomaineId,
                                                                     DossierId = depotFondCaisse.DossierId,
                                                                     ModeReglementId = depotFondCaisse.ModeReglementId,
                                                                     Date = dateReleve,
                                                                     TauxChangeBanque = depotFondCaisse.TauxChange
                                                                 };
            return this._modeReglementCollaboratifService.EnregistrerTauxChange(tauxChangeModReglement);
        }

        /// <summary>
        /// Méthode vérifiant la validité de l'identifiant du releve coffre de l'objet releveCaisse
        /// </summary>
        /// <param name="releve">L'objet releveCaisse à contrôler.</param>
        /// <returns>Le résultat de la vérification.</returns>
        public BusinessResult ControlerReleveCoffre(ReleveCaisse releve)
        {
            var resultat = new BusinessResult();

            if (releve.ReleveCoffreAssocieId.IsNullOrEmpty())
            {
                resultat.AddError(
                    COBusinessErrorKinds.ErreurInattendue,
                    "Collaboratif.SaisieCaisse.DepotFondCaisse.ErreurReleveCoffre");
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle si le mode de réglement est actif en cours du dépot.
        /// </summary>
        /// <param name="listeModeReglement">La liste des modes de réglement de la caisse.</param>
        /// <param name="depot">Le depot courant sur lequel on effectue les contrôles.</param>
        /// <returns>La méthode retourne une erreur si un contrôle échoue.</returns>
        public BusinessResult VerifierModeReglementActiveCoffre(IList<ModeReglementCaisse> listeModeReglement, DepotFondCaisse depot)
        {
            var resultat = new BusinessResult<DepotFondCaisse>();

            if (!listeModeReglement.IsNullOrEmpty())
            {
                // Every item must be a ModeReglementCollaboratif, or the cast throws. The
                // deposit's TransactionCaisse must not be null.
                var currentMode = listeModeReglement.FirstOrDefault(p => ((ModeReglementCollaboratif)p).Id.IsEqual(depot.ModeReglementId));
                var caisseId = depot.TransactionCaisse.CaisseDestinationId;

                if (currentMode == null)
                {
                    resultat.AddError(
                        COBusinessErrorKinds.ErreurInattendue,
                        "Collaboratif.SaisieCaisse.DepotFondCaisse.ModeReglementInexistant");
                    return resultat;
                }

                // The mode must belong to the destination caisse of the deposit transaction.
                if (!caisseId.IsEqual(currentMode.CaisseId))
                {
                    resultat.AddError(1, default(ResourceTypes), "ModeReglementNonEnregistre", ((ModeReglementCollaboratif)currentMode).Libelle);
                    return resultat;
                }

                // Only an explicit false blocks the deposit. A null EstActif passes.
                if (currentMode.EstActif == false)
                {
                    resultat.AddError(1, default(ResourceTypes), "ModeReglementInactif", ((ModeReglementCollaboratif)currentMode).Libelle);
                    return resultat;
                }
            }

            return resultat;
        }

        #endregion PUBLIC

        #region PRIVATE

        /// <summary>
        /// Ajoute le releveCoffreAssocié s'il existe.
        /// </summary>
        /// <param name="releveCourant">Le relevé en cours de modification.</param>
        /// <returns>Le résultat de l'opération.</returns>
        private BusinessResult AjouteInitialiseReleveCoffreAssocie(ReleveCaisse releveCourant)
        {
            var resultat = new BusinessResult();
            var caissecourante = this._caisseService.ChargerCaisseParId(
                releveCourant.CaisseId,
                releveCourant.DossierId,
                releveCourant.DomaineId);
            resultat.Merge(caissecourante);
            // A caisse without an associated coffre leaves the relevé unlinked without any error.
            if (resultat.IsSuccess && caissecourante.Value != null
                && !caissecourante.Value.CoffreAssocieId.IsNullOrEmpty())
            {
                releveCourant.Caisse = caissecourante.Value;
                // DateReleve must have a value, or .Value throws.
                var ReleveCoffeAssocie = this.VerifieReleveCoffreExiste(
                    releveCourant.DossierId,
                    caissecourante.Value.CoffreAssocieId.Value,
                    releveCourant.DateReleve.Value,
                    releveCourant.DomaineId);
                resultat.Merge(ReleveCoffeAssocie);

                if (resultat.IsSuccess)
                {
                    if (ReleveCoffeAssocie.Value == null)
                    {
                        // No coffre relevé exists for that day, so one is created in the entry
                        // state with the same control level and an empty comment.
                        var relevecoffeId = Guid.NewGuid();
                        var relevecoffre = new ReleveCaisse
                        {
                            Id = relevecoffeId,
                            DomaineId = releveCourant.DomaineId,
                            DossierId = releveCourant.DossierId,
                            DateReleve = releveCourant.DateReleve,
                            CaisseId = caissecourante.Value.CoffreAssocieId.Value,
                            EtatReleve = EtatReleveCaisse.EnCoursSaisie,
                            TypeControleCaisse =
                                releveCourant.TypeControleCaisse,
                            Commentaire =
                                new ReleveCommentaire
                                       {
                                           ReleveCaisseId =
                                               relevecoffeId,
                                           DomaineId =
                                               releveCourant.DomaineId,
                                           DossierId =
                                               releveCourant.DossierId,
                                           CaisseId =
                                               caissecourante.Value
                                                   .CoffreAssocieId.Value
                                       }
                        };

                        var ajout = this._releveCaisseService.AjouterReleve(relevecoffre);
                        resultat.Merge(ajout);
                        // The service failure is already merged. A specific error is added and the
                        // caisse relevé stays unlinked.
                        if (!ajout.IsSuccess)
                        {
                            resultat.AddError(
                                COBusinessErrorKinds.ErreurInattendue,
                                "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurInitialisationReleveCoffre");
                            return resultat;
                        }

                        // The link is recorded only after the coffre relevé was added.
                        releveCourant.ReleveCoffreAssocieId = relevecoffre.Id;
                        releveCourant.CoffreIdReleveCoffreAssocie = relevecoffre.CaisseId;
                    }
                    else
                    {
                        releveCourant.ReleveCoffreAssocieId = ReleveCoffeAssocie.Value.Id;
                        releveCourant.CoffreIdReleveCoffreAssocie = ReleveCoffeAssocie.Value.CaisseId;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérification de la chronologie du releve.
        /// </summary>
        /// <param name="dateRelevePrecedant">Date du relevé précédant enregistré en base.</param>
        /// <param name="dateReleveCourant">Date du relevé courant.</param>
        public BusinessResult VerifieChronologieReleve(DateTime? dateRelevePrecedant, DateTime dateReleveCourant)
        {
            var resultat = new BusinessResult();
            if (!dateRelevePrecedant.HasValue)
            {
                return resultat;
            }

            // Empêcher l'utilisateur de saisir deux relevés à la même date.
            if (DateTime.Compare(dateReleveCourant.Date, dateRelevePrecedant.Value.Date) != 1)
            {
                resultat.AddError(
                    COBusinessErrorKinds.ValeurDebutSuperieureValeurFin,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurChronologie");
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie l'existance d'un relevé de coffre.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="coffreId">Id du coffre.</param>
        /// <param name="dateReleveCaisse"> date du relevé caisse a créer/modifier.</param>
        /// <param name="domaineId">Le numéro de domaine.</param>
        private BusinessResult<ReleveCaisse> VerifieReleveCoffreExiste(
            Guid dossierId,
            Guid coffreId,
            DateTime dateReleveCaisse,
            int domaineId)
        {
            var resultat = new BusinessResult<ReleveCaisse>();
            var filtre = new FiltreRechercheReleveCaisse
            {
                DossierId = dossierId,
                ListeCaisseCoffreId = new List<Guid> { coffreId },
                DateDebut = dateReleveCaisse.Date,
                DateFin = dateReleveCaisse.Date.AddDays(1),
            };
            var releveCoffre = this._releveCaisseService.ChargerListeReleve(
                filtre,
                domaineId,
                NiveauContenuReleveCaisse.Base,
                null,
                false);
            if (!releveCoffre.IsSuccess)
            {
                resultat.Merge(releveCoffre);
                return resultat;
            }

            if (releveCoffre.Value == null || releveCoffre.Value.IsNullOrEmpty())
            {
                return resultat;
            }

            // When several coffre relevés match the day, the first one returned is used.
            resultat.Value = releveCoffre.Value.First();
            return resultat;
        }

        /// <summary>
        /// Vérification de l'état du relevé coffre associé.
        /// </summary>
        /// <param name="releveCoffre">Le relevé du coffre.</param>
        public BusinessResult VerifieCoffreEnCoursSaisie(ReleveCaisse releveCoffre)
        {
            var resultat = new BusinessResult();
            if (releveCoffre.EtatReleve == EtatReleveCaisse.EnCoursSaisie)
            {
                return resultat;
            }

            resultat.AddError(
                COBusinessErrorKinds.DonneeIncorrecte,
                "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurValideCoffre");

            return resultat;
        }

        /// <summary>
        /// Vérification si les relevés précedents sont an état comptabilisé.
        /// </summary>
        /// <param name="listRelevePrecedant">La liste des relevé précédants.</param>
        public BusinessResult VerifieEtatReleveCaissePrecedant(IEnumerable<ReleveCaisse> listRelevePrecedant)
        {
            var resultat = new BusinessResult();
            if (!listRelevePrecedant.Where(p => p.EtatReleve == EtatReleveCaisse.EnCoursSaisie).IsNullOrEmpty())
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurPrecedantValideCaisse");
            }

            return resultat;
        }

        /// <summary>
        /// Méthode de contrôle la cohérence du filtre de date.
        /// </summary>
        /// <param name="dateDebut">Date de début du filtre.</param>
        /// <param name="dateFin">Date de fin du filtre.</param>
        public BusinessResult ControleCoherenceDate(DateTime dateDebut, DateTime dateFin)
        {
            var resultat = new BusinessResult();

            if (dateDebut.CompareTo(dateFin) == 1)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurCoherenceDates");
            }

            return resultat;
        }

        /// <summary>
        /// Méthode de contrôle le nombre des relevés chargés.
        /// </summary>
        /// <param name="nombreReleveCharger">Le nombre relevés chargés.</param>
        /// <param name="nombreReleveMaximum">Le nombre des relevés échantillon.</param>
        public BusinessResult ControleNombreReleves(int nombreReleveCharger, int nombreReleveMaximum)
        {
            var resultat = new BusinessResult();

            // Exactly the maximum is still allowed. One more is rejected.
            if (nombreReleveCharger > nombreReleveMaximum)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.NbRelevesSup100");
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie le montant HT d'un relevé de vente et le corrige s'il est incohérent.
        /// </summary>
        /// <param name="releveVente">Le relevé de vente à vérifier.</param>
        public BusinessResult VerifMontantHt(ReleveVenteCaisse releveVente)
        {
            var resultat = new BusinessResult();
            // No rounding here. An HT rounded to 2 decimals can differ: TTC 10 at 5.5 % gives
            // 9.4786… against 9.48, so HT is replaced with the unrounded value and an error is
            // returned. A null TTC or rate gives null.
            var montantHT = releveVente.MontantTTC / (1 + (releveVente.TauxTVA / 100));

            if (montantHT != releveVente.MontantHT)
            {
                releveVente.MontantHT = montantHT;
                resultat.AddError(1, "Erreur montantHT");
            }

            return resultat;
        }

        /// <summary>
        /// Calcule le chiffre d'affaire HT et TTC du relevé à partir des relevés de vente en base.
        /// </summary>
        /// <param name="releveCaisse">Le releve en cours.</param>
        public BusinessResult CalculChiffreAffaire(ReleveCaisse releveCaisse)
        {
            var resultat = new BusinessResult();
            var listeReleveVente = this._releveCaisseService.ChargerListeReleveVente(
                releveCaisse.DossierId,
                releveCaisse.Id,
                releveCaisse.DomaineId);
            resultat.Merge(listeReleveVente);

            // Sales with a null HT or TTC are skipped in that total only.
            if (resultat.IsSuccess && listeReleveVente.Value != null)
            {
                decimal chiffreAffaire = 0;
                decimal chiffreAffaireTTC = 0;
                foreach (var releveVente in listeReleveVente.Value)
                {
                    if (releveVente.MontantHT.HasValue)
                    {
                        chiffreAffaire += releveVente.MontantHT.Value;
                    }

                    if (releveVente.MontantTTC.HasValue)
                    {
                        chiffreAffaireTTC += releveVente.MontantTTC.Value;
                    }
                }

                releveCaisse.ChiffreAffaire = chiffreAffaire;
                releveCaisse.ChiffreAffaireTTC = chiffreAffaireTTC;
            }

            return resultat;
        }

        /// <summary>
        /// Calcule l'achat moyen.
        /// </summary>
        /// <param name="releveCaisse">Le releve a vérifier.</param>
        public void CalculPanierMoyen(ReleveCaisse releveCaisse)
        {
            // Zero or missing customers clear both averages instead of dividing. Example: turnover
            // 300 for 12 customers gives 25.
            if (releveCaisse.NbClient.HasValue && releveCaisse.NbClient > 0)
            {
                releveCaisse.AchatMoyen = releveCaisse.ChiffreAffaire.GetValueOrDefault() / releveCaisse.NbClient;
                releveCaisse.AchatMoyenTTC = releveCaisse.ChiffreAffaireTTC.GetValueOrDefault() / releveCaisse.NbClient;
            }
            else
            {
                releveCaisse.AchatMoyen = null;
                releveCaisse.AchatMoyenTTC = null;
            }
        }

        /// <summary>
        /// Vérification de la chronologie du releve. Déterminer si il y a des releves postérieurs ou antérieurs pour l'empêcher de modifier l'état de tout les releves.
        /// </summary>
        /// <param name="listeRelevePrecedent">Liste des releves précédents enregistrés en base.</param>
        /// <param name="releveCourant">Releve courant.</param>
        private static void DeterminerDateRelevePrecedent(
            IEnumerable<ReleveCaisse> listeRelevePrecedent,
           ReleveCaisse releveCourant)
        {
            // Latest earlier date; null when there is none.
            var dateReleve = listeRelevePrecedent.Select(p => p.DateReleve)
                 .OrderByDescending(p => p).FirstOrDefault();

            releveCourant.DateRelevePrecedant = dateReleve;
        }

        /// <summary>
        /// Méthode condition le nombre de releve a comptabiliser.
        /// </summary>
        /// <param name="brListeRelevesCaisse">Liste des releve souhaitant etre comptabilisé.</param>
        /// <returns>L'erreur nombre de releve a comptabilisé.</returns>
        public BusinessResult VerifNbRelevesAComptabiliser(IList<ReleveCaisse> brListeRelevesCaisse)
        {
            var resultat = new BusinessResult();
            // Up to 500 relevés may be posted at once. 501 is rejected.
            if (brListeRelevesCaisse.Count > 500)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurNbRelevesAComptabiliser");
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie et ajoute les relevés trouvés en base a la liste des relevés à comptaibiliser.
        /// </summary>
        /// <param name="listeReleveCaisse">La liste des relevés a comptabilisé</param>
        /// <param name="listeReleveCharger">La liste des relevés récupérer en base.</param>
        /// <param name="comptalisteReleve">Le conteneur d'erreur pour les relevés manquant en base.</param>
        public void VerifieChargementListeReleveAComptabiliser(IList<ReleveCaisse> listeReleveCaisse, IList<ReleveCaisse> listeReleveCharger, Dictionary<Guid, string> comptalisteReleve)
        {
            var listetemporaire = new List<ReleveCaisse>();
            // The caller's list is rebuilt from the loaded copies, so later steps work on database
            // values rather than on the values sent in.
            listetemporaire.AddRange(listeReleveCaisse);

            listeReleveCaisse.Clear();

            foreach (var releveCaisse in listetemporaire)
            {
                // A relevé not found in the database is reported and left out of the rebuilt list.
                if (listeReleveCharger.All(p => !p.Id.IsEqual(releveCaisse.Id)))
                {
                    // Dictionary.Add throws when the same Id appears twice in listeReleveCaisse.
                    comptalisteReleve.Add(releveCaisse.Id, Lanlavik.ApplicationResources.Instance.GetString("Collaboratif.SaisieCaisse.ReleveCaisse.ErreurChargementBdd"));
                }
                else
                {
                    var relevrecha = listeReleveCharger.FirstOrDefault(p => p.Id.IsEqual(releveCaisse.Id));
                    listeReleveCaisse.Add(relevrecha);
                    // Both the submitted copy and the loaded copy must be caissier-validated.
                    // Otherwise the relevé is reported and removed from the loaded list, but it
                    // stays in the rebuilt list.
                    if (releveCaisse.EtatReleve != EtatReleveCaisse.ValideCaissier
                        || relevrecha.EtatReleve != EtatReleveCaisse.ValideCaissier)
                    {
                        comptalisteReleve.Add(releveCaisse.Id, Lanlavik.ApplicationResources.Instance.GetString("Collaboratif.SaisieCaisse.ReleveCaisse.ErreurEtatValideCaissier"));
                        listeReleveCharger.Remove(listeReleveCharger.FirstOrDefault(p => p.Id.IsEqual(releveCaisse.Id)));
                    }
                }
            }
        }

        /// <summary>
        /// Méthode condition le nombre de releve a décomptabiliser.
        /// </summary>
        /// <param name="brListeRelevesCaisse">Liste des releve souhaitant etre décomptabilisé.</param>
        /// <returns>L'erreur nombre de releve a décomptabilisé.</returns>
        public BusinessResult VerifNbRelevesADecomptabiliser(IList<ReleveCaisse> brListeRelevesCaisse)
        {
            var resultat = new BusinessResult();
            if (brListeRelevesCaisse.Count > 500)
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurNbRelevesADecomptabiliser");
            }

            return resultat;
        }

        /// <summary>
        /// Méthode pour initialiser une StockCaisse final a partir d'une StockCaisse initial.
        /// </summary>
        /// <param name="stockCaisseInitial">la StockCaisse initial.</param>
        /// <returns>La StockCaisse final.</returns>
        private static StockCaisse InitialiseStockCaisseFinal(StockCaisse stockCaisseInitial)
        {
           // Unlike the copy in InitialiseInformationReleve, this one always sets EstACree to
           // true.
           return new StockCaisse
                               {
                                   CaisseId = stockCaisseInitial.CaisseId,
                                   DossierId = stockCaisseInitial.DossierId,
                                   DomaineId = stockCaisseInitial.DomaineId,
                                   ModeReglementId = stockCaisseInitial.ModeReglementId,
                                   Id = Guid.NewGuid(),
                                   ReleveId = stockCaisseInitial.ReleveId,
                                   TypeStockId = TypeStock.FondFinal,
                                   EstACree = true,
                                   Montant = stockCaisseInitial.Montant,
                                   MontantDevise = stockCaisseInitial.MontantDevise,
                                   TauxChange = stockCaisseInitial.TauxChange,
                                   Nombre = stockCaisseInitial.Nombre
                               };
        }

        /// <summary>
        /// Méthode pour calculer les valeurs du nouveau stock final a partir du stock final initial et les valeurs saisie dans le releve de caisse.
        /// </summary>
        /// <param name="releveCaisseCourant">Le releveCaisse contenant les valeurs des caisses.</param>
        /// <param name="stockCaisseInitial">Le stockCaisse initial du accès en base.</param>
        /// <param name="stockCaisseFinal">Le stockCaisse final a mettre à jours.</param>
        /// <param name="releveReglementCaisse">Le reglement a appliquer les vaaleurs.</param>
        /// <param name="estDeviseParDefaut">Permet de savoir si l'on souhaite utilisé les valeurs en devise ou non.</param>
        /// <param name="listeModeReglement">Liste des modes de réglements.</param>
        /// <param name="deviseParDefaut">Code de la devise par défaut.</param>
        /// <returns>Si le stock à évolué.</returns>
        private static bool CalculStockCaisseFinal(
            ReleveCaisse releveCaisseCourant, StockCaisse stockCaisseInitial, StockCaisse stockCaisseFinal,
            ReleveReglementCaisse releveReglementCaisse, bool estDeviseParDefaut,
            IList<ModeReglementCollaboratif> listeModeReglement, string deviseParDefaut)
        {
            // When no line is passed, the line for the stock's mode is looked up. It can still be
            // null.
            if (releveReglementCaisse == null)
            {
                releveReglementCaisse =
                    releveCaisseCourant.ListeReleveReglementCaisses.FirstOrDefault(
                        p => p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId));
            }

            var remiseBanque = releveCaisseCourant.ListeRemiseBanque.FirstOrDefault(p => p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId));

            // Incoming transactions are those whose destination is this relevé, and outgoing ones
            // are those it sends. Both are filtered by the stock's mode.
            var transactionEntrant =
                releveCaisseCourant.ListeTransaction.Where(
                    p =>
                    p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId)
                    && p.ReleveCaisseDestinationId.IsEqual(releveCaisseCourant.Id)).ToList();
            var transactionSortant =
                releveCaisseCourant.ListeTransaction.Where(
                    p => p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId) && p.ReleveCaisseId.IsEqual(
                        releveCaisseCourant.Id)).ToList();

            // The amount before recalculation, used to detect a change.
            var stockFinalNoteFraiseEvolution = stockCaisseFinal.Montant;
            decimal montantFondCalculStock = 0;

            bool estDeviseDifferente = false;
            var mode =
                listeModeReglement.FirstOrDefault(m => object.Equals(m.Id, stockCaisseFinal.ModeReglementId));
            if (mode != null)
            {
                // A mode with no currency, or with the default currency in any letter case, is not
                // treated as foreign.
                estDeviseDifferente = mode.DeviseCurrencyId.IsNotNullOrEmpty()
                                      && !string.Equals(mode.DeviseCurrencyId, deviseParDefaut, StringComparison.OrdinalIgnoreCase);
            }

            // Traitement du solde du montant.
            if (estDeviseParDefaut && !estDeviseDifferente)
            {
                montantFondCalculStock = DetermineMontantFondCalculStock(releveCaisseCourant, stockCaisseInitial, releveReglementCaisse, montantFondCalculStock, transactionEntrant, listeModeReglement);
                stockCaisseFinal.Montant = CalculMontantStockFinal(montantFondCalculStock, transactionSortant.Sum(p => p.Montant), remiseBanque?.Montant);
                stockCaisseFinal.MontantDevise = null;
            }
            else
            {
                // Traitement si on cherche par défaut les montant en devise.
                TraitementNonDeviseParDefaut(releveCaisseCourant, montantFondCalculStock, stockCaisseInitial, stockCaisseFinal, remiseBanque, transactionEntrant, transactionSortant, releveReglementCaisse);
            }

            // The incoming transaction count is used only for a coffre (Caisse null).
            var nombreFond = DetermineNombreReleveReglement(releveCaisseCourant, stockCaisseInitial, releveReglementCaisse, transactionEntrant.Sum(p => p.Nombre));
            stockCaisseFinal.Nombre = CalculNombreStockFinal(nombreFond, transactionSortant.Sum(p => p.Nombre), remiseBanque?.Nombre);

            // Only a change in the amount counts. A change in the currency value or the count
            // alone does not mark the stock as changed.
            return stockFinalNoteFraiseEvolution != stockCaisseFinal.Montant;
        }

        /// <summary>
        /// Traitement lors de la non alimentation du stock en devise par défaut.
        /// </summary>
        /// <param name="releveCaisseCourant">Le relevé caisse courant.</param>
        /// <param name="montantFondCalculStock">Le montant fond calcul du stock.</param>
        /// <param name="stockCaisseInitial">Le stock de caisse initial.</param>
        /// <param name="stockCaisseFinal">Le stock caisse finale.</param>
        /// <param name="remiseBanque">L'objet remise banque.</param>
        /// <param name="transactionEntrant">La transaction entrante.</param>
        /// <param name="transactionSortant">La transaction sortante.</param>
        /// <param name="releveReglementCaisse">L'objet releveReglementCaisse.</param>
        private static void TraitementNonDeviseParDefaut(
            ReleveCaisse releveCaisseCourant,
            decimal montantFondCalculStock,
            StockCaisse stockCaisseInitial,
            StockCaisse stockCaisseFinal,
            RemiseBanque remiseBanque,
            IEnumerable<TransactionCaisse> transactionEntrant,
            IEnumerable<TransactionCaisse> transactionSortant,
            ReleveReglementCaisse releveReglementCaisse)
        {
            // A relevé without activity, or a coffre, carries the opening currency value plus
            // incoming transfers forward.
            if (releveCaisseCourant.EstSansActivite.GetValueOrDefault() || releveCaisseCourant.Coffre != null)
            {
                montantFondCalculStock = CalculNouveauFondCaisseTheoriqueDevise(
                    null,
                    stockCaisseInitial.MontantDevise,
                    transactionEntrant.Sum(p => p.MontantDevise));
            }
            else
            {
                montantFondCalculStock = releveCaisseCourant.TypeControleCaisse.GetValueOrDefault()
                                         != NiveauControleCaisse.ControleFondCaisse
                                             ? releveReglementCaisse?.MontantDeviseFondConstate.GetValueOrDefault()
                                               ?? 0
                                             : releveReglementCaisse?.FondTheoriqueDevise.GetValueOrDefault() ?? 0;

                montantFondCalculStock = DetermineMontantFondCalculStockEnDevise(releveCaisseCourant, stockCaisseInitial.MontantDevise, releveReglementCaisse, montantFondCalculStock, transactionEntrant.Sum(p => p.MontantDevise));
            }

            stockCaisseFinal.MontantDevise = CalculMontantDeviseStockFinal(montantFondCalculStock, remiseBanque, transactionSortant.Sum(p => p.MontantDevise));
            // The rate is taken from the initial stock first, then from the settlement line, then
            // from the bank remittance.
            stockCaisseFinal.TauxChange = DetermineTauxChange(stockCaisseInitial, releveReglementCaisse, remiseBanque);
            // The amount is derived from the currency value. Example: 300 in currency at a rate of
            // 1.2 gives 250.
            stockCaisseFinal.Montant = CalculMontant(stockCaisseFinal.MontantDevise, stockCaisseFinal.TauxChange);
        }

        /// <summary>
        /// Méthode de calcul du nombre de releve mode Reglement.
        /// </summary>
        /// <param name="releveCaisseCourant">Le releveCaisse.</param>
        /// <param name="stockCaisseInitial">Le stockCaisse initial.</param>
        /// <param name="releveReglementCaisse">Le releveReglement en cours.</param>
        /// <param name="transactionEntrant">Transaction entrante.</param>
        /// <returns>Nombre du releveReglement.</returns>
        private static int DetermineNombreReleveReglement(ReleveCaisse releveCaisseCourant, StockCaisse stockCaisseInitial, ReleveReglementCaisse releveReglementCaisse, int? transactionEntrant)
        {
            int? nombreFond = 0;
            if (releveCaisseCourant.Caisse != null)
            {
                // Simplified currency control uses the theoretical count and other levels use the
                // counted one. In simplified control, an opening count present is added to the
                // theoretical count.
                nombreFond = releveCaisseCourant.TypeControleCaisse == NiveauControleCaisse.ControleFondCaisse ?
                             releveReglementCaisse?.NbFondTheorique : releveReglementCaisse?.NbFondConstate;
                if (releveCaisseCourant.TypeControleCaisse == NiveauControleCaisse.ControleFondCaisse && stockCaisseInitial != null)
                {
                    if (stockCaisseInitial.Nombre != null)
                    {
                        nombreFond = stockCaisseInitial.Nombre.Value;
                        if (releveReglementCaisse != null && releveReglementCaisse.NbFondTheorique != null)
                        {
                            nombreFond = nombreFond + (releveReglementCaisse?.NbFondTheorique ?? 0);
                        }
                    }
                    else
                    {
                        nombreFond = releveReglementCaisse?.NbFondTheorique;
                    }
                }
            }
            else
            {
                // Coffre: opening count plus incoming transfers. Needs a non-null initial stock.
                nombreFond = stockCaisseInitial.Nombre.GetValueOrDefault() + transactionEntrant.GetValueOrDefault();
            }

            return nombreFond.GetValueOrDefault();
        }

        /// <summary>
        /// Méthode qui calcule le montant à partir du montant en devise et du taux de change.
        /// </summary>
        /// <param name="montantDevise">Le montant en devise.</param>
        /// <param name="tauxChange">Le taux de change.</param>
        /// <returns>Le montant CTP.</returns>
        private static decimal? CalculMontant(decimal? montantDevise, decimal? tauxChange)
        {
            // A missing or non-positive rate gives 0, not null. A positive rate with a null
            // currency value gives null.
            return tauxChange > 0 ? montantDevise / tauxChange : 0;
        }

        /// <summary>
        /// Méthode qui détermine le bon taux de change.
        /// </summary>
        /// <param name="stockCaisseInitial">Le stock de caisse initial.</param>
        /// <param name="releveReglementCaisse">Le releve de caisse.</param>
        /// <param name="remiseBanque">La remise banque.</param>
        /// <returns>Le taux de change.</returns>
        private static decimal? DetermineTauxChange(StockCaisse stockCaisseInitial, ReleveReglementCaisse releveReglementCaisse, RemiseBanque remiseBanque)
        {
            // The first non-null rate wins, in this order.
            return stockCaisseInitial.TauxChange ?? releveReglementCaisse?.TauxChange ?? remiseBanque?.TauxChange;
        }

        /// <summary>
        /// Méthode de calcul du montant en devise du stock fond calcul.
        /// </summary>
        /// <param name="releveCaisseCourant">Le relevé encours.</param>
        /// <param name="stockCaisseInitial">Le stockCaisse initial.</param>
        /// <param name="releveReglementCaisse">Le relevé reglement caisse encours.</param>
        /// <param name="montantFondCalculStock">Le montant fond calcul du stock.</param>
        /// <param name="transactionEntrant">La transaction entrante.</param>
        /// <returns>Le montant fond calcul du stock en devise.</returns>
        private static decimal DetermineMontantFondCalculStockEnDevise(ReleveCaisse releveCaisseCourant, decimal? stockCaisseInitial, ReleveReglementCaisse releveReglementCaisse, decimal montantFondCalculStock, decimal? transactionEntrant)
        {
            // These cases, and a missing line at the simplified or physical levels, rebuild the
            // fund from the opening currency value plus incoming transfers. Any other case takes
            // the counted or theoretical currency fund from the line.
            if (releveCaisseCourant.EstSansActivite.GetValueOrDefault() || releveCaisseCourant.Coffre != null || (releveReglementCaisse == null && (releveCaisseCourant.TypeControleCaisse.GetValueOrDefault() == NiveauControleCaisse.ControleFondCaisse || releveCaisseCourant.TypeControleCaisse.GetValueOrDefault() == NiveauControleCaisse.ControlesComplets)))
            {
                montantFondCalculStock = CalculNouveauFondCaisseTheoriqueDevise(
                    null,
                    stockCaisseInitial,
                    transactionEntrant);
            }
            else
            {
                montantFondCalculStock =
                    releveCaisseCourant.TypeControleCaisse.GetValueOrDefault()
                    != NiveauControleCaisse.ControleFondCaisse
                        ? releveReglementCaisse?.MontantDeviseFondConstate.GetValueOrDefault()
                          ?? 0
                        : releveReglementCaisse?.FondTheoriqueDevise.GetValueOrDefault()
                          ?? 0;
            }

            return montantFondCalculStock;
        }

        /// <summary>
        /// Méthode de detérmination du montant fond calcul stock.
        /// </summary>
        /// <param name="releveCaisseCourant">Le relevé encours.</param>
        /// <param name="stockCaisseInitial">Le stockCaisse initial.</param>
        /// <param name="releveReglementCaisse">Le relevé reglement caisse encours.</param>
        /// <param name="montantFondCalculStock">Le montant fond calcul du stock.</param>
        /// <param name="transactionEntrant">La transaction entrante.</param>
        /// <param name="listeModeReglement">Liste des modes réglements.</param>
        /// <returns>Le montant fond calcul du stock.</returns>
        private static decimal DetermineMontantFondCalculStock(ReleveCaisse releveCaisseCourant, StockCaisse stockCaisseInitial, ReleveReglementCaisse releveReglementCaisse, decimal montantFondCalculStock, IEnumerable<TransactionCaisse> transactionEntrant, IList<ModeReglementCollaboratif> listeModeReglement)
        {
            // Same choice for the amount. A missing line falls back to the rebuilt fund only at
            // the simplified currency level, so at other levels the fund is 0.
            if (releveCaisseCourant.EstSansActivite.GetValueOrDefault() || releveCaisseCourant.Coffre != null || (releveReglementCaisse == null && releveCaisseCourant.TypeControleCaisse.GetValueOrDefault() == NiveauControleCaisse.ControleFondCaisse))
            {
                montantFondCalculStock = CalculNouveauFondCaisseTheorique(
                    null,
                    stockCaisseInitial,
                    releveCaisseCourant.ListeReleveDepenseApportSortie?.Where(p => p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId)),
                    transactionEntrant.Sum(p => p.Montant),
                    listeModeReglement);
            }
            else
            {
                montantFondCalculStock =
                    releveCaisseCourant.TypeControleCaisse.GetValueOrDefault()
                    != NiveauControleCaisse.ControleFondCaisse
                        ? releveReglementCaisse?.MontantFondConstate.GetValueOrDefault()
                          ?? 0
                        : releveReglementCaisse?.FondTheorique.GetValueOrDefault()
                          ?? 0;
            }

            return montantFondCalculStock;
        }

        /// <summary>
        /// MAJ des montants quand le releve en cours sera enregistré, a combiner avec CalculReleveCaissePendantMiseAJour.
        /// </summary>
        /// <param name="listeReleveCaisseATraiter">La liste des releves a venir traiter.</param>
        /// <param name="releveCaisseCourant">Le releve actuellements enregistés.</param>
        /// <param name="listeModeReglementATraiter">Liste des modes reglements à traiter.</param>
        /// <param name="estEnregistrementStockFinal">Permet de savoir si l'on doit enregistrer les données dans le stock final.</param>
        public BusinessResult<IList<ReleveCaisse>> MiseAJourElementCalculEnregistrementListeReleve(
            IList<ReleveCaisse> listeReleveCaisseATraiter,
            ReleveCaisse releveCaisseCourant,
            IEnumerable<Guid> listeModeReglementATraiter,
            bool estEnregistrementStockFinal)
        {
            BusinessResult<IList<ReleveCaisse>> resultat = new BusinessResult<IList<ReleveCaisse>> { Value = new List<ReleveCaisse>() };
            BusinessResult<IList<ModeReglementCollaboratif>> modereglement = new BusinessResult<IList<ModeReglementCollaboratif>>();
            // A failed default-currency load is merged into the result, but the processing
            // continues with "EUR".
            var devise = this._modeReglementCollaboratifService.ChargerDeviseParDefaut();
            resultat.Merge(devise);
            string codeDeviseParDefaut = "EUR";
            if (devise.IsSuccess && devise.Value != null && !string.IsNullOrEmpty(devise.Value.Id))
            {
                codeDeviseParDefaut = devise.Value.Id;
            }

            // With no current relevé, the list must not be empty, or First throws.
            Guid dossierId = releveCaisseCourant == null ? listeReleveCaisseATraiter.First().DossierId : releveCaisseCourant.DossierId;
            int domaineId = releveCaisseCourant == null ? listeReleveCaisseATraiter.First().DomaineId : releveCaisseCourant.DomaineId;

            modereglement = this._modeReglementCollaboratifService.ChargerListeModeReglement(dossierId, domaineId, null);

            if (modereglement.IsSuccess)
            {
                if (releveCaisseCourant != null)
                {
                    // The current relevé joins the list, and the list is then sorted by date, so
                    // relevés are recalculated in order and each one inherits the previous final
                    // stock.
                    listeReleveCaisseATraiter.Add(releveCaisseCourant);
                }

                // The sorted copy replaces the local reference. The caller's list has already
                // received the added relevé, but it is not sorted.
                listeReleveCaisseATraiter =
                    listeReleveCaisseATraiter.OrderBy(p => p.DateReleve).ToList();

                var rangDepart = 0;
                if (estEnregistrementStockFinal)
                {
                    // Skipping index 0 relies on releveCaisseCourant being the earliest relevé
                    // after sorting. It also needs releveCaisseCourant to be non-null. That relevé
                    // is added to the result without recalculation.
                    rangDepart = 1;
                    this.ModifieInformationReleveEnregistrement(releveCaisseCourant);
                    resultat.Value.Add(releveCaisseCourant);
                }

                for (int i = rangDepart; i < listeReleveCaisseATraiter.Count(); i++)
                {
                    var releveCaisse = listeReleveCaisseATraiter[i];
                    var relevePrec = i == 0 ? null : listeReleveCaisseATraiter[i - 1];
                    // The chain stops at the first later relevé that does not take over the
                    // previous one. That relevé and the ones after it stay untouched.
                    if (releveCaisse.RepriseRelevePrec == false && i > 0)
                    {
                        break;
                    }

                    // Only index 0 gets no previous stock and is treated as the first relevé, for
                    // which negatives are not flagged.
                    bool estEvolutionStock = this.CalculReleveCaissePendantMiseAJour(listeModeReglementATraiter, releveCaisse, relevePrec?.ListeStockCaisseFinal, i == 0, modereglement.Value, codeDeviseParDefaut);
                    this.ModifieInformationReleveEnregistrement(releveCaisse);
                    resultat.Value.Add(releveCaisse);
                    // Once a later relevé's amounts stop changing, the following relevés cannot
                    // change either, so the loop ends there. The first relevé never stops the
                    // loop.
                    if (!estEvolutionStock && i > 0)
                    {
                        break;
                    }
                }

                // Adds a warning carrying the earliest flagged date, if any.
                resultat.Merge(this.VerifieValidationReleveApresCalculEnregistrement());
            }
            else
            {
                resultat.Merge(modereglement);
            }

            return resultat;
        }

        /// <summary>
        /// Calcul de stock combiner avec MiseAJourElementCalculEnregistrementListeReleve.
        /// </summary>
        /// <param name="listeModeReglementATraiter">Liste des modes reglements a traiter.</param>
        /// <param name="releveCaisseEnCours">Le releve en cours d'enregistrement.</param>
        /// <param name="stockCaisseFinauxPrecedant">Liste des stock final du releve precedant.</param>
        /// <param name="estPremierReleve">Pour savoir si le releve etudier est le premier a traiter dans la liste.</param>
        /// <param name="listeModeReglement">Liste des modes reglements.</param>
        /// <param name="codeDeviseParDefaut">Code de la devise par défaut.</param>
        /// <returns>Si le solde de la caisse a changé.</returns>
        private bool CalculReleveCaissePendantMiseAJour(
            IEnumerable<Guid> listeModeReglementATraiter,
            ReleveCaisse releveCaisseEnCours,
            IList<StockCaisse> stockCaisseFinauxPrecedant,
            bool estPremierReleve,
            IList<ModeReglementCollaboratif> listeModeReglement,
            string codeDeviseParDefaut)
        {
            bool calculevolution = false;
            // Only the modes in the list are recalculated.
            foreach (var stockCaisseInitial in
                releveCaisseEnCours.ListeStockCaisseInitial.Where(
                    p => listeModeReglementATraiter.Contains(p.ModeReglementId)))
            {
                var stockCaisseFinalPrecedant =
                    stockCaisseFinauxPrecedant != null
                        ? stockCaisseFinauxPrecedant.FirstOrDefault(
                            p => p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId))
                        : null;
                // The opening stock takes over the previous final stock whenever the previous
                // relevé has one for the mode.
                if (stockCaisseFinalPrecedant != null)
                {
                    CopieMontantStockFinalVersStockInitial(stockCaisseInitial, stockCaisseFinalPrecedant);
                }

                ReleveReglementCaisse releveReglementCaisse = null;

                bool? estTauxReleveModifie = null;
                // The assignment inside the condition leaves the line null when the relevé has no
                // activity, unless the level is simplified control.
                if (
                    (!releveCaisseEnCours.EstSansActivite.GetValueOrDefault() ||
                     releveCaisseEnCours.TypeControleCaisse == NiveauControleCaisse.ControleReglements) &&
                    (releveReglementCaisse = releveCaisseEnCours.ListeReleveReglementCaisses.FirstOrDefault(
                        p => p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId))) != null)
                {
                    estTauxReleveModifie = CalculReleveReglementCaissePendantMiseAJour(
                        releveCaisseEnCours,
                        estPremierReleve,
                        releveReglementCaisse,
                        stockCaisseInitial);
                }

                // Coffres have no gap, so only caisses recompute it. It is recomputed once for
                // each mode in the loop.
                if (releveCaisseEnCours.Coffre == null)
                {
                    CalculNouvelEcart(releveCaisseEnCours);
                }

                var stockCaisseFinal =
                    releveCaisseEnCours.ListeStockCaisseFinal.FirstOrDefault(
                        p => p.ModeReglementId.IsEqual(stockCaisseInitial.ModeReglementId));
                // A missing final stock is created from the opening stock, so every recalculated
                // mode ends with one.
                if (stockCaisseFinal == null)
                {
                    stockCaisseFinal = InitialiseStockCaisseFinal(stockCaisseInitial);
                    releveCaisseEnCours.ListeStockCaisseFinal.Add(stockCaisseFinal);
                }

                if (
                    releveCaisseEnCours.TypeControleCaisse != NiveauControleCaisse.AucunControle)
                {
                    // With no line processed, the stock counts as default currency when its
                    // opening rate is null.
                    bool deviseParDefaut = estTauxReleveModifie ?? stockCaisseInitial.TauxChange == null;
                    if (CalculStockCaisseFinal(releveCaisseEnCours, stockCaisseInitial, stockCaisseFinal, releveReglementCaisse, deviseParDefaut, listeModeReglement, codeDeviseParDefaut))
                    {
                        calculevolution = true;
                    }

                    // A negative final amount or currency value reopens the relevé and records its
                    // date. The first relevé of the chain is exempt.
                    if ((stockCaisseFinal.Montant < 0 || stockCaisseFinal.MontantDevise < 0)
                        && !estPremierReleve)
                    {
                        this._listErreurReleveEnregistrementReleve.Add(releveCaisseEnCours.DateReleve.Value);
                        releveCaisseEnCours.EtatReleve = EtatReleveCaisse.EnCoursSaisie;
                    }
                }
            }

            return calculevolution;
        }

        /// <summary>
        /// Récupération des informations d'un relevé pour calculer le fond théorique pour un mode réglement.
        /// </summary>
        /// <param name="releveCaisseEnCours">Relevé caisse en cours.</param>
        /// <param name="estPremierReleve">Permet de savoir si le releve etudier est le premier a traiter dans la liste.</param>
        /// <param name="releveReglementCaisseCourant">Relevé caisse en cours.</param>
        /// <param name="stockCaisseInitial">Stock de la caisse initial pour voir si il ne dois pas prendre en compte les saisie d'un releve de coffre.</param>
        /// <returns>Le résultat du test pour savoir si l'on utilise le calcul en devise ou l'on bascule sur l'ancien système.</returns>
        private bool? CalculReleveReglementCaissePendantMiseAJour(
            ReleveCaisse releveCaisseEnCours,
            bool estPremierReleve,
            ReleveReglementCaisse releveReglementCaisseCourant,
            StockCaisse stockCaisseInitial)
        {
            bool? estTauxReleveModifie;
            // A positive rate computes the fund in currency. Otherwise the plain amount is used,
            // with expenses, contributions and withdrawals included.
            if (releveReglementCaisseCourant.TauxChange != null
                && releveReglementCaisseCourant.TauxChange > 0)
            {
                // The return value is not needed. The call writes FondTheoriqueDevise and
                // FondTheorique onto the line.
                CalculNouveauFondCaisseTheoriqueDevise(
                    releveReglementCaisseCourant,
                    stockCaisseInitial.MontantDevise,
                    (from p in releveCaisseEnCours.ListeTransaction
                     where p.ModeReglementId.IsEqual(releveReglementCaisseCourant.ModeReglementId)
                           && p.ReleveCaisseDestinationId.IsEqual(releveReglementCaisseCourant.ReleveCaisseId)
                     select p.MontantDevise).Sum());
                // False means currency values are used; true means plain amounts.
                estTauxReleveModifie = false;
            }
            else
            {
                CalculNouveauFondCaisseTheorique(
                    releveReglementCaisseCourant,
                    stockCaisseInitial,
                    releveCaisseEnCours.ListeReleveDepenseApportSortie
                        .Where(p => p.ModeReglementId.IsEqual(releveReglementCaisseCourant.ModeReglementId)),
                    (from p in releveCaisseEnCours.ListeTransaction
                     where p.ModeReglementId.IsEqual(releveReglementCaisseCourant.ModeReglementId)
                           && p.ReleveCaisseDestinationId.IsEqual(releveReglementCaisseCourant.ReleveCaisseId)
                     select p.Montant).Sum(),
                    null);
                estTauxReleveModifie = true;
            }

            // A negative theoretical fund reopens the relevé as well, except for the first one.
            if ((releveReglementCaisseCourant.FondTheorique < 0
                || releveReglementCaisseCourant.FondTheoriqueDevise < 0) && !estPremierReleve)
            {
                this._listErreurReleveEnregistrementReleve.Add(releveCaisseEnCours.DateReleve.Value);
                releveCaisseEnCours.EtatReleve = EtatReleveCaisse.EnCoursSaisie;
            }

            // At the simplified currency level and at no level, nothing is counted, so the counted
            // fund is set equal to the theoretical one.
            if (releveCaisseEnCours.TypeControleCaisse != NiveauControleCaisse.ControleFondCaisse
                && releveCaisseEnCours.TypeControleCaisse != NiveauControleCaisse.AucunControle)
            {
                return estTauxReleveModifie;
            }

            releveReglementCaisseCourant.MontantFondConstate = releveReglementCaisseCourant.FondTheorique;
            releveReglementCaisseCourant.MontantDeviseFondConstate = releveReglementCaisseCourant.FondTheoriqueDevise;
            return estTauxReleveModifie;
        }

        /// <summary>
        /// Copie le montant du stock final vers le stock initial.
        /// </summary>
        /// <param name="stockCaisseInitial">Stock caisse initial.</param>
        /// <param name="stockCaisseFinalPrecedant">Stock caisse final du précédent.</param>
        private static void CopieMontantStockFinalVersStockInitial(
            StockCaisse stockCaisseInitial,
            StockCaisse stockCaisseFinalPrecedant)
        {
            stockCaisseInitial.MontantDevise = stockCaisseFinalPrecedant.MontantDevise;
            stockCaisseInitial.Nombre = stockCaisseFinalPrecedant.Nombre;

            // A positive currency value and rate rebuild the amount, keeping the opening stock's
            // own rate. Example: 200 / 1.25 = 160.
            if (stockCaisseInitial.MontantDevise > 0 && stockCaisseInitial.TauxChange > 0)
            {
                stockCaisseInitial.Montant = stockCaisseFinalPrecedant.MontantDevise / stockCaisseInitial.TauxChange;
            }
            else
            {
                stockCaisseInitial.Montant = stockCaisseFinalPrecedant.Montant;
            }
        }

        /// <summary>
        /// Calcule le nouveau fond théorique du relevé. Utilisé par MiseAJourElementCalculEnregistrementListeReleve.
        /// </summary>
        /// <param name="releveReglementCourant">Le relevé à modifier.</param>
        /// <param name="stockCaisseInitial">Le stockcaisse associé au relevé (comporte le montant de l'ancien fondCaisse).</param>
        /// <param name="listeDepenseApportSorties">Les dépenses/apports/sorties de caisse du relevé en cours.</param>
        /// <param name="sommeTransactionEntrant">Les apport de coffre.</param>
        /// <param name="listeModeReglement">Liste des modes reglements.</param>
        private static decimal CalculNouveauFondCaisseTheorique(
            ReleveReglementCaisse releveReglementCourant,
            StockCaisse stockCaisseInitial,
            IEnumerable<ReleveDepenseApportSortie> listeDepenseApportSorties,
            decimal? sommeTransactionEntrant,
            IList<ModeReglementCollaboratif> listeModeReglement)
        {
            var transactionEntrant = sommeTransactionEntrant.GetValueOrDefault();
            decimal reglementDepense = 0;
            var fondReglement = stockCaisseInitial.Montant.GetValueOrDefault();
            var reglementTheorique = releveReglementCourant?.ReglementTheorique.GetValueOrDefault() ?? 0;
            if (!listeDepenseApportSorties.IsNullOrEmpty())
            {
                // With a mode list, expenses count only for cash modes. With no list, they count
                // for every mode.
                if (!listeModeReglement.IsNullOrEmpty())
                {
                    var mode = listeModeReglement.FirstOrDefault(p => p.Id.IsEqual(stockCaisseInitial.ModeReglementId));
                    if (mode != null && mode.TypeReglementId == TypeReglement.Especes)
                    {
                        reglementDepense = SoldeCalculDepenseApportSorties(listeDepenseApportSorties);
                    }
                }
                else
                {
                    reglementDepense = SoldeCalculDepenseApportSorties(listeDepenseApportSorties);
                }
            }

            // Example: opening 100 + transfers 40 + movements −15 + settlements 250 = 375.
            var fondCaisseTheorique = fondReglement + transactionEntrant + reglementDepense + reglementTheorique;
            if (releveReglementCourant != null)
            {
                releveReglementCourant.FondTheorique = fondCaisseTheorique;
            }

            return fondCaisseTheorique;
        }

        /// <summary>
        /// Méthode CalculNouveauFondCaisseTheoriqueDevise.
        /// </summary>
        /// <param name="releveReglementCourant">Le releve reglement.</param>
        /// <param name="montantDeviseStockcaisseInitial">La stockCaisse initial.</param>
        /// <param name="sommeTransactionEntrantEnDevise">Apport de coffre en devise.</param>
        /// <returns>Le montant théorique du relevé.</returns>
        private static decimal CalculNouveauFondCaisseTheoriqueDevise(
            ReleveReglementCaisse releveReglementCourant,
            decimal? montantDeviseStockcaisseInitial,
            decimal? sommeTransactionEntrantEnDevise)
        {
            var transactionEntrant = sommeTransactionEntrantEnDevise.GetValueOrDefault();
            var fondReglement = montantDeviseStockcaisseInitial.GetValueOrDefault();
            var reglementTheorique = releveReglementCourant?.MontantDeviseReglementTheorique.GetValueOrDefault() ?? 0;
            // Example: opening 300 + transfers 60 + settlements 90 = 450 in currency.
            var fondCaisseTheorique = fondReglement + transactionEntrant + reglementTheorique;
            if (releveReglementCourant == null)
            {
                return fondCaisseTheorique;
            }

            releveReglementCourant.FondTheoriqueDevise = fondCaisseTheorique;
            // The amount is the currency value divided by the rate. Example: 450 / 1.5 = 300. A
            // missing or non-positive rate gives 0.
            releveReglementCourant.FondTheorique = releveReglementCourant.TauxChange > 0 ? fondCaisseTheorique / releveReglementCourant.TauxChange : 0;
            return fondCaisseTheorique;
        }

        /// <summary>
        /// Calcul le montant des depenses/apports/sorties.
        /// </summary>
        /// <param name="listeDepenseApportSorties">Liste des dépenses/apports/sorties.</param>
        private static decimal SoldeCalculDepenseApportSorties(IEnumerable<ReleveDepenseApportSortie> listeDepenseApportSorties)
        {
            decimal fonThoriqueDepenseApport = 0;
            foreach (var listeReleveDepenseApportSortie in listeDepenseApportSorties)
            {
                switch (listeReleveDepenseApportSortie.TypeCategorieCaisseId)
                {
                    case TypeCategorieCaisse.Depense:
                        // A null TTC counts as zero here.
                        fonThoriqueDepenseApport -= listeReleveDepenseApportSortie.MontantTTC.GetValueOrDefault();
                        break;
                    case TypeCategorieCaisse.Apport:
                        fonThoriqueDepenseApport += listeReleveDepenseApportSortie.MontantTTC.GetValueOrDefault();
                        break;
                    case TypeCategorieCaisse.Sortie:
                        fonThoriqueDepenseApport -= listeReleveDepenseApportSortie.MontantTTC.GetValueOrDefault();
                        break;
                }
            }

            return fonThoriqueDepenseApport;
        }

        /// <summary>
        /// Calcul le nouvelle ecart entre le fond théorique et le fond théorique.
        /// </summary>
        /// <param name="releveCaisse">Le releve.</param>
        public void CalculNouvelEcart(ReleveCaisse releveCaisse)
        {
            releveCaisse.FondCaisseTheorique = 0;
            releveCaisse.FondCaisseConstate = 0;
            // At no control level, the theoretical fund is rebuilt from the final stocks plus
            // remittances plus transfers sent by this caisse. The counted fund equals it, so the
            // gap is 0.
            if (releveCaisse.TypeControleCaisse == NiveauControleCaisse.AucunControle)
            {
                releveCaisse.FondCaisseTheorique =
                    releveCaisse.ListeStockCaisseFinal.Sum(p => p.Montant)
                    + releveCaisse.ListeRemiseBanque.Sum(p => p.Montant)
                    + releveCaisse.ListeTransaction.Where(p => p.CaisseId.IsEqual(releveCaisse.CaisseId)).Sum(p => p.Montant);
                releveCaisse.FondCaisseConstate = releveCaisse.FondCaisseTheorique;
            }
            else
            {
                foreach (var stockCaisse in releveCaisse.ListeStockCaisseInitial)
                {
                    var releveReglementCaisse =
                        releveCaisse.ListeReleveReglementCaisses.FirstOrDefault(
                            p => p.ModeReglementId.IsEqual(stockCaisse.ModeReglementId));

                    // A mode with no settlement line gets a temporary one, used only for these
                    // totals. It is not added to the relevé.
                    if (releveReglementCaisse == null)
                    {
                        releveReglementCaisse = new ReleveReglementCaisse();
                        var transactionEntrant =
                            releveCaisse.ListeTransaction.Where(
                                p =>
                                p.ModeReglementId.IsEqual(stockCaisse.ModeReglementId)
                                && p.ReleveCaisseDestinationId.IsEqual(releveCaisse.Id)).Sum(p => p.Montant);

                        releveReglementCaisse.FondTheorique = CalculNouveauFondCaisseTheorique(
                            null,
                            stockCaisse,
                            releveCaisse.ListeReleveDepenseApportSortie
                                .Where(p => p.ModeReglementId.IsEqual(stockCaisse.ModeReglementId)).ToList(),
                            transactionEntrant,
                            null);
                        // Only at the simplified currency level does a temporary line count its
                        // theoretical fund as counted. At other levels, its counted fund adds
                        // nothing.
                        if (releveCaisse.TypeControleCaisse == NiveauControleCaisse.ControleFondCaisse)
                        {
                            releveReglementCaisse.MontantFondConstate = releveReglementCaisse.FondTheorique;
                        }
                    }

                    releveCaisse.FondCaisseTheorique = releveCaisse.FondCaisseTheorique
                                                       + (releveReglementCaisse?.FondTheorique ?? 0);
                    releveCaisse.FondCaisseConstate = releveCaisse.FondCaisseConstate
                                                      + (releveReglementCaisse?.MontantFondConstate ?? 0);
                }
            }

            if (releveCaisse.TypeControleCaisse == NiveauControleCaisse.ControleReglements)
            {
                // Example: repayment 30 + advance 20 − credit 10 gives 40.
                releveCaisse.TotalVenteACredit = releveCaisse.MontantRembt.GetValueOrDefault() + releveCaisse.MontantAvance.GetValueOrDefault()
                                                  - releveCaisse.MontantCredit.GetValueOrDefault();
                releveCaisse.TotalVente = releveCaisse.ListeReleveVentes.Sum(p => p.MontantTTC.GetValueOrDefault());
                // Simplified control: gap = counted − credit balance − theoretical − sales.
                // Example: 1500 − 40 − 200 − 1260 = 0.
                releveCaisse.Ecart = releveCaisse.FondCaisseConstate.GetValueOrDefault() - releveCaisse.TotalVenteACredit.GetValueOrDefault()
                                      - releveCaisse.FondCaisseTheorique.GetValueOrDefault() - releveCaisse.TotalVente.GetValueOrDefault();
                return;
            }

            // Nullable subtraction: a null total gives a null gap.
            releveCaisse.Ecart = releveCaisse.FondCaisseConstate - releveCaisse.FondCaisseTheorique;
        }

        /// <summary>
        /// Modifie les informations du relevé caisse préenregistrer.
        /// </summary>
        /// <param name="releveCaisse">Releve caisse a préenregistrer.</param>
        public void ModifieInformationReleveEnregistrement(ReleveCaisse releveCaisse)
        {
            releveCaisse.DtModifReleve = DateTime.Now;
        }

        /// <summary>
        /// Méthode CtrlEtatReleveAvantTraitement.
        /// </summary>
        /// <param name="releveCaisse">Releve caisse a contrôler.</param>
        public BusinessResult CtrlEtatReleveAvantTraitement(ReleveCaisse releveCaisse)
        {
            var resultat = new BusinessResult();
            if (releveCaisse.EtatReleve != EtatReleveCaisse.EnCoursSaisie)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurEtatEnCoursDeSaisie");
            }

            return resultat;
        }

        private BusinessResult VerifieValidationReleveApresCalculEnregistrement()
        {
            BusinessResult resultat = new BusinessResult();
            if (!this._listErreurReleveEnregistrementReleve.IsNullOrEmpty())
            {
                // The warning carries only the earliest flagged date, even when several relevés
                // went negative.
                resultat.AddWarning(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurReleveNegatif",
                    this._listErreurReleveEnregistrementReleve.OrderBy(p => p.Date).First());
            }

            return resultat;
        }

        /// <summary>
        /// Calcul le montant en devise du stockFinal.
        /// </summary>
        /// <param name="montantFondCalculStockDevise">Le montant fondCalcul en Devise.</param>
        /// <param name="remiseBanque">La RemiseBanque.</param>
        /// <param name="transactionSortant">Les transaction sortantes.</param>
        /// <returns>Le montant en devise calculé.</returns>
        private static decimal? CalculMontantDeviseStockFinal(
            decimal montantFondCalculStockDevise,
            RemiseBanque remiseBanque,
            decimal? transactionSortant)
        {
            var montantRemiseBanque = remiseBanque?.MontantDevise ?? 0;
            var mouvementTransaction = transactionSortant ?? 0;
            // Example: 500 − remittance 120 − transfers 80 = 380 in currency. The result may be
            // negative.
            return montantFondCalculStockDevise - montantRemiseBanque - mouvementTransaction;
        }

        /// <summary>
        /// Calcul le nombre du stockFinal.
        /// </summary>
        /// <param name="nombreFondCalcul">Le montant fondCalcul en Nombre.</param>
        /// <param name="nombreStockInitial">Le stockInitial en Nombre.</param>
        /// <param name="nombreRemiseBanque">La RemiseBanque en Nombre.</param>
        /// <returns>Le nombre calculé.</returns>
        private static int? CalculNombreStockFinal(int nombreFondCalcul, int? nombreStockInitial, int? nombreRemiseBanque)
        {
            // Callers pass the outgoing transaction count as the second argument. Example: 10 − 3
            // − 2 = 5.
            int? nombreCalcul = nombreFondCalcul - nombreStockInitial.GetValueOrDefault();

            if (nombreRemiseBanque != null)
            {
                nombreCalcul = nombreCalcul - nombreRemiseBanque.Value;
            }

            // The count never goes below 0. Amounts, unlike counts, are not clamped.
            if (nombreCalcul < 0)
            {
                nombreCalcul = 0;
            }

            return nombreCalcul;
        }

        /// <summary>
        /// Méthode pour calculer le stockFinal.
        /// </summary>
        /// <param name="montantFondCalculStock">Le montant fondCalcul.</param>
        /// <param name="transactionSortant">Les transactions sortantes.</param>
        /// <param name="remiseBanque">Les remiseBanque.</param>
        /// <returns>Le montant calculer.</returns>
        private static decimal? CalculMontantStockFinal(decimal montantFondCalculStock, decimal? transactionSortant, decimal? remiseBanque)
        {
            var montantRemiseBanque = remiseBanque ?? 0;
            var mouvementTransaction = transactionSortant ?? 0;
            // Example: 800 − remittance 300 − transfers 100 = 400.
            return montantFondCalculStock - montantRemiseBanque - mouvementTransaction;
        }

        /// <summary>
        /// Initialisation des valeurs à importer pas défaut si il y a bien des categories liées à un relevé.
        /// </summary>
        /// <param name="listeCategorie">La liste des categories de la licences.</param>
        /// <param name="releveCaisse">Le releve en cours.</param>
        /// <param name="caisseCourante">L'objet caisse courante.</param>
        /// <param name="coffreCourant">L'objet coffre courrant.</param>
        public void InitialiserCategorieParDefaut(
            IList<CategorieGeneraleCaisse> listeCategorie,
            ReleveCaisse releveCaisse,
            Caisse caisseCourante,
            Coffre coffreCourant)
        {
            var listRelDepenseApportSortie = new List<ReleveDepenseApportSortie>();
            foreach (var cat in
                listeCategorie.Where(p => p.ParDefaut.GetValueOrDefault()))
            {
                if (cat.TypeCategorieCaisseId == TypeCategorieCaisse.Apport
                    && !(caisseCourante?.DoitSaisirApport ?? coffreCourant.DoitSaisirApport))
                {
                    continue;
                }

                if (cat.TypeCategorieCaisseId == TypeCategorieCaisse.Depense
                    && !(caisseCourante?.DoitSaisirDepense ?? coffreCourant.DoitSaisirDepense))
                {
                    continue;
                }

                if (cat.TypeCategorieCaisseId == TypeCategorieCaisse.Sortie
                    && !(caisseCourante?.DoitSaisirSortie ?? coffreCourant.DoitSaisirSortie))
                {
                    continue;
                }

                // Category types other than these three are never pre-filled.
                if (cat.TypeCategorieCaisseId != TypeCategorieCaisse.Apport
                    && cat.TypeCategorieCaisseId != TypeCategorieCaisse.Depense
                    && cat.TypeCategorieCaisseId != TypeCategorieCaisse.Sortie)
                {
                    continue;
                }

                var tempDepApportSortie = new ReleveDepenseApportSortie
                                              {
                                                  CaisseId = releveCaisse.CaisseId,
                                                  DomaineId = cat.DomaineId,
                                                  DossierId = cat.DossierId,
                                                  ReleveCaisseId = releveCaisse.Id,
                                                  CategorieGeneraleCaisseId = cat.Id,
                                                  Id = Guid.NewGuid()
                                              };

                listRelDepenseApportSortie.Add(tempDepApportSortie);
            }

            // Replaces any existing lines with the default ones only.
            releveCaisse.ListeReleveDepenseApportSortie = listRelDepenseApportSortie;
        }

        /// <summary>
        /// Méthode permettant de calculer la somme des fonds finaux du relevé.
        /// </summary>
        /// <param name="releveCaisse">Le relevé de caisse en cours de modification.</param>
        public void CalculSommeFondFinal(ReleveCaisse releveCaisse)
        {
            decimal? montantDefinitifSolde = 0;
            // An empty final stock list leaves FondFinal unchanged instead of setting it to 0.
            if (releveCaisse.ListeStockCaisseFinal.IsNullOrEmpty())
            {
                return;
            }

            foreach (var stock in releveCaisse.ListeStockCaisseFinal)
            {
                // A null stock amount makes the whole fund null.
                montantDefinitifSolde = montantDefinitifSolde + stock.Montant;
            }

            releveCaisse.FondFinal = montantDefinitifSolde;
        }

        /// <summary>
        /// Méthode qui indique si le relevé est validable, c'est-à-dire que tous les relevés antérieurs ou égaux et non chronologique sont bien validés.
        /// </summary>
        /// <param name="listeReleveEnCoursSaisie">Liste des releves en cours de saisie.</param>
        /// <param name="releveCourant">Le relevé en cours.</param>
        /// <param name="modeApplicationRegleReleve">Gestion du blocage des relevés. Modes de gestion fixés dans l'enum ModeApplicationRegleReleve.</param>
        public void EstReleveValidable(IEnumerable<ReleveCaisse> listeReleveEnCoursSaisie, ReleveCaisse releveCourant, ModeApplicationRegleReleve? modeApplicationRegleReleve)
        {
            // Any earlier relevé of the same caisse still being entered blocks validation.
            if (listeReleveEnCoursSaisie.FirstOrDefault(p => p.DateReleve.IsLessThan(releveCourant.DateReleve) && p.CaisseId.IsEqual(releveCourant.CaisseId)) != null)
            {
                releveCourant.EstValidable = false;
                return;
            }
            releveCourant.EstValidable = true;
            // In simultaneous caisse/coffre mode, a coffre relevé linked from a caisse relevé
            // still being entered is also blocked.
            if (modeApplicationRegleReleve == ModeApplicationRegleReleve.CaisseCoffreSimultanee && listeReleveEnCoursSaisie.FirstOrDefault(p => p.ReleveCoffreAssocieId.IsEqual(releveCourant.Id)) != null)
            {
                releveCourant.EstValidable = false;
            }
        }

        /// <summary>
        /// Méthode qui indique si le relevé possède un relevé comptabilisé postérieur.
        /// </summary>
        /// <param name="listeRelevePosterieurComptabilise">Liste des relevés comptabilisés postérieurs au releveCourant.</param>
        /// <param name="releveCourant">Releve courant.</param>
        private static void VerifierReleveComptabilisePosterieur(IEnumerable<ReleveCaisse> listeRelevePosterieurComptabilise, ReleveCaisse releveCourant)
        {
            if (listeRelevePosterieurComptabilise.FirstOrDefault(p => p.DateReleve.IsGreaterThan(releveCourant.DateReleve)) != null)
            {
                releveCourant.PossedeReleveComptabilisePosterieur = true;
            }
            else
            {
                releveCourant.PossedeReleveComptabilisePosterieur = false;
            }
        }

        /// <summary>
        /// Méthode qui retourne la première date de relevé postérieure à la date de relevé du relevé courant.
        /// </summary>
        /// <param name="listeReleveSuivant">Liste des relevés suivants enregistrés en base.</param>
        /// <param name="releveCourant">Releve courant.</param>
        private static void DeterminerDateReleveSuivant(IEnumerable<ReleveCaisse> listeReleveSuivant, ReleveCaisse releveCourant)
        {
            var dateReleve = listeReleveSuivant.Select(p => p.DateReleve)
                .OrderByDescending(p => p).LastOrDefault();
            releveCourant.DateReleveSuivant = dateReleve;
        }

        /// <summary>
        /// Méthode qui permet de calculer les propriétés lié à la gestion du calender sur le releveCourant.
        /// </summary>
        /// <param name="listeReleve">Liste des releves caisses.</param>
        /// <param name="releveCourant">Releve en cours.</param>
        public void GestionRegleCalendrier(IList<ReleveCaisse> listeReleve, ReleveCaisse releveCourant)
        {
            VerifierReleveComptabilisePosterieur(listeReleve.Where(p => p.EtatReleve == EtatReleveCaisse.Comptabilise), releveCourant);
            DeterminerDateRelevePrecedent(listeReleve.Where(p => p.DateReleve.IsLessThan(releveCourant.DateReleve)), releveCourant);
            DeterminerDateReleveSuivant(listeReleve.Where(p => p.DateReleve.IsGreaterThan(releveCourant.DateReleve)), releveCourant);
        }

        /// <summary>
        /// Méthode QUI RENVOIE le premier relevé dont la date est postérieur à la date de fin.
        /// </summary>
        /// <param name="listeReleve">Liste des releves caisses.</param>
        /// <param name="dateFin">Date de fin de recherche.</param>
        /// <returns>Le premier relevé postérieur à la date de recherche.</returns>
        public ReleveCaisse PremierReleveSuivantDateFin(IList<ReleveCaisse> listeReleve, DateTime? dateFin)
        {
            return listeReleve.OrderBy(p => p.DateReleve).FirstOrDefault(p => p.DateReleve.IsGreaterThan(dateFin));
        }

        /// <summary>
        /// Méthode qui contrôle rapidement la cohérence d'un relevé avant de le rendre valider.
        /// </summary>
        /// <param name="releveCaisseCourant">Le relevé caisse a contrôler.</param>
        public BusinessResult ControleCoherenceReleveAvantValidation(ReleveCaisse releveCaisseCourant)
        {
            var resultat = new BusinessResult();

            // Any negative final stock blocks validation. A null amount does not.
            if (releveCaisseCourant.ListeStockCaisseFinal.Any(p => p.Montant < 0))
            {
                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    releveCaisseCourant.Caisse != null
                        ? "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurCoherenceValidationCaisse"
                        : "Collaboratif.SaisieCaisse.ReleveCaisse.ErreurCoherenceValidationCoffre");
            }

            return resultat;
        }

        /// <summary>
        /// Méthode permettant rechercher le dernier relevé plus petit que la date de début.
        /// </summary>
        /// <param name="listeReleve">La liste des relevé.</param>
        /// <param name="dateDebut"> La date de début des relevés.</param>
        public ReleveCaisse ChargerRelevePrecedent(IList<ReleveCaisse> listeReleve, DateTime? dateDebut)
        {
            return listeReleve
                 .OrderByDescending(p => p.DateReleve).FirstOrDefault(p => p.DateReleve.IsLessThan(dateDebut));
        }

        /// <summary>
        /// Méthode permettant de créer la synthèse d'un relevé.
        /// </summary>
        /// <param name="releveCaisse">Le releve caisse a utiliser pour le synthetiser.</param>
        /// <param name="estCreditDetaille">Permet de savoir si l'on est sur la methode classique du credit ou si l'on souhaite le faire en détaillé par mouvement de crédit.</param>
        public void SynthetiserReleve(ReleveCaisse releveCaisse, bool estCreditDetaille)
        {
            if (releveCaisse == null)
            {
                return;
            }

            releveCaisse.FondInitial = releveCaisse.ListeStockCaisseInitial.Sum(p => p.Montant);
            releveCaisse.TotalVente = releveCaisse.ListeReleveVentes.Sum(p => p.MontantTTC);
            // Transfers sent and bank remittances, made negative so that they read as money
            // leaving. Example: 100 + 50 becomes −150.
            releveCaisse.TotalDepot =
                ((releveCaisse.ListeTransaction.Where(p => p.ReleveCaisseId.IsEqual(releveCaisse.Id)).Sum(p => p.Montant)
                  + releveCaisse.ListeRemiseBanque.Sum(p => p.Montant)) * -1);
            releveCaisse.FondFinal = releveCaisse.ListeStockCaisseFinal.Sum(p => p.Montant);
            if (releveCaisse.ListeReleveDepenseApportSortie.IsNullOrEmpty())
            {
                releveCaisse.TotalMouvement = null;
            }
            else
            {
                releveCaisse.TotalMouvement = SoldeCalculDepenseApportSorties(
                    releveCaisse.ListeReleveDepenseApportSortie);
            }

            // Only the first transfer received is shown. With none, the value is 0.
            releveCaisse.ApportCoffre =
                releveCaisse.ListeTransaction.FirstOrDefault(p => p.ReleveCaisseDestinationId.IsEqual(releveCaisse.Id))
                    ?.Montant ?? 0;

            if (estCreditDetaille)
            {
                releveCaisse.TotalVenteACredit = SoldeMouvementCreditCaisse(releveCaisse.ListeMouvementCredit);
            }
            else
            {
                releveCaisse.TotalVenteACredit = releveCaisse.MontantRembt.GetValueOrDefault()
                                                 + releveCaisse.MontantAvance.GetValueOrDefault()
                                                 - releveCaisse.MontantCredit.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Méthode calculant le total vente à crédit.
        /// </summary>
        /// <param name="listeMouvementCredit">La liste des mouvements de crédit.</param>
        private static decimal? SoldeMouvementCreditCaisse(IEnumerable<MouvementCreditCaisse> listeMouvementCredit)
        {
            // No movements gives null rather than 0.
            if (listeMouvementCredit.IsNullOrEmpty())
            {
                return null;
            }

            return listeMouvementCredit.Sum(
                mouvementCredit => mouvementCredit.MontantRemboursement.GetValueOrDefault()
                                   + mouvementCredit.MontantAvance.GetValueOrDefault()
                                   - mouvementCredit.MontantCredit.GetValueOrDefault());
        }

        /// <summary>
        /// Méthode pour effacer en cascade les données du relevé.
        /// </summary>
        /// <param name="releveCourantEnBase">Le relevé à effacer.</param>
        public void EffacerDonneeReleve(ReleveCaisse releveCourantEnBase)
        {
            // The relevé is blanked out as having no activity and is marked caissier-validated
            // with today's date.
            releveCourantEnBase.DtModifReleve = DateTime.Today;
            releveCourantEnBase.DtValidationReleve = DateTime.Today;
            releveCourantEnBase.AchatMoyen = 0;
            releveCourantEnBase.AchatMoyenTTC = 0;
            releveCourantEnBase.ApportCoffre = 0;
            releveCourantEnBase.ChiffreAffaire = 0;
            releveCourantEnBase.ChiffreAffaireTTC = 0;
            releveCourantEnBase.Ecart = 0;
            releveCourantEnBase.EstSansActivite = true;
            releveCourantEnBase.EtatReleve = EtatReleveCaisse.ValideCaissier;
            releveCourantEnBase.FondCaisseConstate = 0;
            releveCourantEnBase.FondCaisseTheorique = 0;
            releveCourantEnBase.NbClient = 0;
            releveCourantEnBase.MontantCredit = 0;
            releveCourantEnBase.MontantAvance = 0;
            releveCourantEnBase.MontantRembt = 0;
            releveCourantEnBase.DtValidationReleve = DateTime.Today;
            releveCourantEnBase.FondFinal = 0;
            releveCourantEnBase.FondInitial = 0;
            releveCourantEnBase.TotalVenteACredit = 0;
            releveCourantEnBase.TotalVente = 0;
            releveCourantEnBase.TotalMouvement = 0;
            releveCourantEnBase.TotalDepot = 0;

            foreach (var item in releveCourantEnBase.ListeMouvementCredit)
            {
                item.MontantAvance = 0;
                item.MontantCredit = 0;
                item.MontantRemboursement = 0;
            }

            foreach (var item in releveCourantEnBase.ListeReleveDepenseApportSortie)
            {
                item.Libelle = null;
                item.MontantHT = 0;
                item.MontantTTC = 0;
                item.MontantTVA = 0;
                item.Quantite1 = 0;
                item.Quantite2 = 0;
                item.TauxTVA = 0;
            }

            foreach (var item in releveCourantEnBase.ListeReleveReglementCaisses)
            {
                item.FondTheorique = 0;
                item.FondTheoriqueDevise = 0;
                item.MontantDeviseFondConstate = 0;
                item.MontantDeviseReglementTheorique = 0;
                item.MontantFondConstate = 0;
                item.NbFondConstate = 0;
                item.NbFondTheorique = 0;
                item.ReglementTheorique = 0;
                item.TauxChange = 0;
            }

            foreach (var item in releveCourantEnBase.ListeReleveVentes)
            {
                item.MontantHT = 0;
                item.MontantTTC = 0;
                item.MontantTVA = 0;
                item.Quantite1 = 0;
                item.Quantite2 = 0;
                item.TauxTVA = 0;
            }

            foreach (var item in releveCourantEnBase.ListeRemiseBanque)
            {
                item.Montant = 0;
                item.MontantDevise = 0;
                item.Nombre = 0;
                item.TauxChange = 0;
            }

            foreach (var item in releveCourantEnBase.ListeTransaction)
            {
                item.Montant = 0;
                item.MontantDevise = 0;
                item.Nombre = 0;
                item.TauxChange = 0;
            }

            // Each final stock goes back to the opening stock for the same mode, so an emptied
            // relevé passes its opening fund straight through.
            foreach (var item in releveCourantEnBase.ListeStockCaisseFinal)
            {
                foreach (var itemIntial in releveCourantEnBase.ListeStockCaisseInitial)
                {
                    if (item.ModeReglementId.IsEqual(itemIntial.ModeReglementId))
                    {
                        item.Montant = itemIntial.Montant;
                        item.MontantDevise = itemIntial.MontantDevise;
                        item.Nombre = itemIntial.Nombre;
                        item.TauxChange = itemIntial.TauxChange;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'enregistrer la liste des mouvements de créance.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="listeMouvement">La liste des mouvements de credits.</param>
        public BusinessResult EnregistrerListeMouvement(Guid dossierId, int domaineId, List<MouvementCreditCaisse> listeMouvement)
        {
            var resultat = new BusinessResult();
            // Deferred query. It is enumerated by the service call.
            var listeIdCredit = listeMouvement.Select(p => p.CreditClientCaisseId);
            var creditClientEnBase =
                this._releveCaisseService.ChargerListeCreditClientParId(dossierId, listeIdCredit, domaineId);
            resultat.Merge(creditClientEnBase);

            if (resultat.IsSuccess && !creditClientEnBase.Value.IsNullOrEmpty())
            {
                foreach (var credit in creditClientEnBase.Value)
                {
                    // Each loaded credit gets the first movement in the list for its Id. When
                    // there is none, it gets null.
                    credit.MouvementCreditCaisse =
                        listeMouvement.FirstOrDefault(p => p.CreditClientCaisseId.IsEqual(credit.Id));
                }

                // The credits are passed only in the middle list, with empty lists in the other
                // two positions, and today's date.
                resultat.Merge(
                    this._releveCaisseService.EnregistrerListeCreditClient(
                        new List<CreditClientCaisse>(),
                        creditClientEnBase.Value,
                        new List<CreditClientCaisse>(),
                        DateTime.Today));
            }

            return resultat;
        }

        #endregion PRIVATE
    }
}
