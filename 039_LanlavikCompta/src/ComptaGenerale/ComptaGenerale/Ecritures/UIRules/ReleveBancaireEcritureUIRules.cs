/*
 * Adapts the generic journal-entry screen rules to bank-statement operations and turns those
 * operations into generated entries. Screen-side overrides set rights, TVA display and the split
 * of a TTC amount into HT and TVA, and amount changes made through them are copied into the
 * movement's bank-statement info so its HT and TVA totals match. Generation walks the operations
 * in list order. For each it builds an entry header, then either one bank-side movement or the
 * user's split lines, optional TVA movements, and a balancing movement on the bank account; the
 * entry generated just before feeds piece numbering. Static helpers handle duplicate detection,
 * journal and date checks, and the test for models with zero amounts, all reporting through merged
 * BusinessResults.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <inheritdoc/>
    public class ReleveBancaireEcritureUIRules : SaisieEcrituresUIRulesBase
    {
        #region Membres

        /// <summary>
        /// Cached rules object. It is built on the first read of the ReleveBancaireEcritureRules
        /// property and reused afterwards; null means it has not been built yet.
        /// </summary>
        private ReleveBancaireEcritureRules _releveBancaireEcritureRules;
        /// <summary>
        /// Cached strategy object, built on the first read of the EcritureStrategieBase property
        /// through its overridable factory.
        /// </summary>
        private EcritureStrategieBase _ecritureStrategieBase;
        #endregion Membres


        #region Methodes

        /// <inheritdoc/>
        protected override MouvementUIRules DonnerInstanceMouvementUIRules()
        {
            // Makes the base class use ReleveBancaireMouvementUIRules, so movement-level behaviour
            // on this screen comes from the bank-statement movement rules and not the generic
            // ones.
            return new ReleveBancaireMouvementUIRules();
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the EcritureRules.
        /// </summary>
        /// <value>The EcritureRules.</value>
        protected virtual ReleveBancaireEcritureRules ReleveBancaireEcritureRules
        {
            get
            {
                // The first access calls the virtual factory and later accesses return the same
                // instance. A subclass overriding DonnerInstanceReleveBancaireEcritureRules
                // therefore changes the rules object passed to movement conversion in the
                // split-operation path.
                if (_releveBancaireEcritureRules != null)
                {
                    return _releveBancaireEcritureRules;
                }

                _releveBancaireEcritureRules = DonnerInstanceReleveBancaireEcritureRules();

                return _releveBancaireEcritureRules;
            }
        }

        /// <summary>
        ///     Methode indiquant selon le type de generation de la liste produits à partir du releved e compte choisie les
        ///     EcritureRules à charger.
        /// </summary>
        /// <returns></returns>
        protected virtual ReleveBancaireEcritureRules DonnerInstanceReleveBancaireEcritureRules()
        {
            // Default factory; a subclass overrides it to supply specialised rules.
            return new ReleveBancaireEcritureRules();
        }

        /// <summary>
        ///     Gets the EcritureStrategieBase.
        /// </summary>
        /// <value>The EcritureStrategieBase.</value>
        protected virtual EcritureStrategieBase EcritureStrategieBase
        {
            get
            {
                // Same build-once pattern as the rules property, going through the overridable
                // DonnerInstanceEcritureStrategieBase.
                if (_ecritureStrategieBase != null)
                {
                    return _ecritureStrategieBase;
                }

                _ecritureStrategieBase = DonnerInstanceEcritureStrategieBase();

                return _ecritureStrategieBase;
            }
        }

        /// <summary>
        ///     Methode indiquant selon le type de generation de la liste produits à partir du releved e compte choisie les
        ///     EcritureStrategieBase à charger.
        /// </summary>
        /// <returns></returns>
        protected virtual EcritureStrategieBase DonnerInstanceEcritureStrategieBase()
        {
            return new EcritureStrategieBase();
        }

        #endregion


        #region UIRules

        /// <inheritdoc />
        public override BusinessResult<RightType> DonnerDroitsMontantContrepartieColonne(ProvenanceEcriture? provenance, Guid? dossierId, Guid? exerciceId, Guid? journalId,
                                                                                        IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            // The contrepartie amount column as a whole is read-only whatever arguments are
            // passed, while DonnerDroitsMontantContrepartieCellule grants Update on each cell.
            return new BusinessResult<RightType> {Value = RightType.ReadOnly};
        }

        /// <inheritdoc />
        public override BusinessResult<RightType> DonnerDroitsMontantContrepartieCellule(
            Guid dossierId, Guid exerciceId, Guid journalId, ProvenanceEcriture provenanceEcri, Guid? cptContrepartieId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            // Each contrepartie amount cell is editable, whatever the journal, provenance or
            // counter-account passed in.
            return new BusinessResult<RightType> {Value = RightType.Update};
        }

        /// <inheritdoc />
        public override EtatEcriture DonnerEtatEcriture(UpdatableObjectBase ecriture)
        {
            // Entries on this screen are always reported as being added, so base rules that depend
            // on the state see EnAjout and never an existing entry under modification.
            return EtatEcriture.EnAjout;
        }

        /// <inheritdoc />
        public override BusinessResult<bool> EstMontantTVAAffiche(EcritureUI ecriture, bool estMvtPrecedentExistant, EtatEcriture etat, bool estColonneSupprimee,
                                                                  IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Forces the TVA amount to show for a bank operation that is not split and has no
            // earlier movement. Every other case, including a null entry or missing bank-statement
            // info, falls back to the base rule.
            if (ecriture != null && ecriture.InfosReleveBancaire != null && !ecriture.InfosReleveBancaire.EstVentilee && !estMvtPrecedentExistant)
            {
                return new BusinessResult<bool> {Value = true};
            }
            return base.EstMontantTVAAffiche(ecriture, estMvtPrecedentExistant, etat, estColonneSupprimee, fournisseur);
        }

        /// <inheritdoc />
        public override BusinessResult CalculerMontantTVA(EtatEcriture etat, bool estColonneSupprimee, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur, short nombreDecimalesArrondi)
        {
            // Delegates to the six-argument overload with no TTC amount, so the base works from
            // its own inputs and the bank-statement totals are still refreshed afterwards.
            return CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, fournisseur, nombreDecimalesArrondi, null);
        }

        /// <inheritdoc />
        public override BusinessResult CalculerMontantTVA(EtatEcriture etat, bool estColonneSupprimee, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur, short nombreDecimalesArrondi, decimal? montantTTC)
        {
            // The base computation runs first and the refresh second. The refresh reads the
            // debit/credit and TVA fields the base has just written, so swapping the two calls
            // would copy old amounts into InfosReleveBancaire.
            BusinessResult result = base.CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, fournisseur, nombreDecimalesArrondi, montantTTC);
            RafraichitMontantsInfoReleveBancaire(mouvementUI);
            return result;
        }

        /// <inheritdoc />
        internal override void MettreAJourMontant(MouvementUI mouvementUI, short nombreDecimalesArrondi, decimal? montantTTC = null)
        {
            // Tries to split the given TTC amount itself when the HT derived from it equals the
            // movement's entered amount. The base logic runs only when that did not happen,
            // including when there is no TTC amount or no rate.
            bool estMontantTVAMisAJour = false;

            if (montantTTC.HasValue && mouvementUI.TauxTVA.HasValue)
            {
                if (mouvementUI.MontantDebit.HasValue)
                {
                    // HT is TTC / ((100 + rate) / 100), rounded to the requested decimals.
                    // Example: TTC 120 at rate 20 gives 120 / 1.2 = 100. With a debit of 100 the
                    // match holds, the TVA debit becomes 120 - 100 = 20, and the TVA credit is
                    // cleared so that only one side carries TVA.
                    decimal montantHT = DecimalExtensions.ArrondirMontant(montantTTC.Value / ((100 + mouvementUI.TauxTVA.Value) / 100), nombreDecimalesArrondi);
                    if (montantHT == mouvementUI.MontantDebit.Value)
                    {
                        mouvementUI.MontantTVACredit = null;
                        mouvementUI.MontantTVADebit = DecimalExtensions.ArrondirMontant(montantTTC.Value - mouvementUI.MontantDebit, nombreDecimalesArrondi);
                        estMontantTVAMisAJour = true;
                    }
                }
                else if (mouvementUI.MontantCredit.HasValue)
                {
                    // The credit side mirrors the debit case. Debit is tested first, so a movement
                    // with both debit and credit set is only ever compared against its debit.
                    decimal montantHT = DecimalExtensions.ArrondirMontant(montantTTC.Value / ((100 + mouvementUI.TauxTVA.Value) / 100), nombreDecimalesArrondi);
                    if (montantHT == mouvementUI.MontantCredit.Value)
                    {
                        mouvementUI.MontantTVADebit = null;
                        mouvementUI.MontantTVACredit = DecimalExtensions.ArrondirMontant(montantTTC.Value - mouvementUI.MontantCredit, nombreDecimalesArrondi);
                        estMontantTVAMisAJour = true;
                    }
                }
            }

            // When nothing matched, the whole update goes to the base. That covers a missing rate
            // or TTC, and an HT that differs from the entered amount after rounding.
            if (!estMontantTVAMisAJour)
            {
                base.MettreAJourMontant(mouvementUI, nombreDecimalesArrondi, montantTTC);
            }

            // Runs on both paths, so InfosReleveBancaire shows the final HT and TVA amounts
            // whichever branch wrote them.
            RafraichitMontantsInfoReleveBancaire(mouvementUI);
        }

        /// <inheritdoc />
        public override BusinessResult CalculerMtTVA(EtatEcriture etat, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur, short nombreDecimalesArrondi)
        {
            // The TTC amount is the operation's own total: the debit when present, else the
            // credit, else none. It is passed into the TVA calculation so that MettreAJourMontant
            // can check whether the movement's amount is that total net of tax.
            decimal? montantTTC = null;
            if (ecritureUI.MontantDebit.HasValue)
            {
                montantTTC = ecritureUI.MontantDebit;
            }
            else if (ecritureUI.MontantCredit.HasValue)
            {
                montantTTC = ecritureUI.MontantCredit;
            }

            return CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, fournisseur, nombreDecimalesArrondi, montantTTC);
        }

        /// <inheritdoc />
        public override BusinessResult<List<short>> DeterminerListeFiltreCompte(IRepresentationEcriture representation, bool estRecapTVAAffiche, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            // Value stays null unless the entry parameters ask to limit movement accounts. In that
            // case the single filter is interval code 143. Errors from the parameter lookup are
            // merged either way.
            var br = new BusinessResult<List<short>>();

            BusinessResult<ParamSaisieEcritures> brParamEcriture = fournisseurDonnees.DonnerParamEcriture();
            br.Merge(brParamEcriture);

            // A failed parameter lookup or a null parameter object leaves the list of account
            // filters unset rather than empty.
            if (brParamEcriture.IsSuccess && brParamEcriture.Value != null && brParamEcriture.Value.LimitationListeComptesMvt)
            {
                br.Value = new List<short> {IntervalleRules.CodeInterv_143_ComptesSaisieBanque};
            }

            return br;
        }

        /// <inheritdoc />
        public override BusinessResult<bool> ModifierEcritureAvantValidation(
            EcritureUI ecriture, bool ecritureLieeModele, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            return new BusinessResult<bool> {Value = false};//true bloque avant validation
        }

        #endregion UIRules

        #region Méthodes calcul doublons

        /// <summary>
        /// Retourne la liste des guids des opérations à deselectionner en cas de doublons.
        /// </summary>
        /// <param name="operations">operations a vérifier</param>
        /// <returns>liste des guids des opérations qui sont en doublons</returns>
        public static List<Guid> DetecterDoublons(List<EcritureUIView> operations)
        {
            // For each group of operations that share a key, keeps one operation and returns the
            // ids of all the others in that group, so the caller can deselect them.
            Dictionary<string, List<EcritureUIView>> groupesDoublons = new Dictionary<string, List<EcritureUIView>>();
            string noOrdre = string.Empty;

            string cle = string.Empty;
            StringBuilder libelle = new StringBuilder();
            foreach (EcritureUIView op in operations)
            {
                // The builder is reused across operations, so it is cleared first; otherwise one
                // operation's labels would leak into the next key.
                libelle.Clear();
                // Complementary labels join the key only when the complementary label list is non-empty;
                // otherwise the label part stays empty for that operation.
                if (op.InfosReleveBancaire != null && !EnumerableHelper.IsNullOrEmpty(op.InfosReleveBancaire.LibellesComplementaires))
                {
                    // Labels are appended in Ordre order with no separator, so the key does not
                    // depend on the stored order of the list.
                    foreach (LibelleReleveBancaireView lib in op.InfosReleveBancaire.LibellesComplementaires.OrderBy(lib => lib.Ordre))
                    {
                        libelle.Append(lib.Libelle);
                    }
                }

                noOrdre = (op.NoOrdre.ToString() ?? "");
                // The key joins the piece date, credit, debit, bank operation type code, first
                // movement number, concatenated labels and order number, formatted with the
                // current culture. Two operations fall into the same group only when every part
                // renders identically.
                cle = string.Format(CultureInfo.CurrentCulture, "{0} - {1} - {2} - {3} - {4} - {5} - {6}", op.DatePiece, op.MontantCredit, op.MontantDebit,
                                    op.InfosReleveBancaire.TypeOperationBancaireCode, (op.ListeMouvement[0].Numero ?? ""), libelle, noOrdre);

                if (!groupesDoublons.ContainsKey(cle))
                {
                    groupesDoublons[cle] = new List<EcritureUIView>() {op};
                }
                else
                {
                    groupesDoublons[cle].Add(op);
                }
            }

            // Keys shared by a single operation are dropped, so an operation with a unique key is
            // never returned.
            groupesDoublons = groupesDoublons.Where(d => d.Value.Count > 1).ToDictionary(d => d.Key, d => d.Value);

            List<EcritureUIView> operationsADeselectionner = new List<EcritureUIView>();

            EcritureUIView doublonADeselectionner = null;
            List<EcritureUIView> valides;
            List<EcritureUIView> vides;
            List<EcritureUIView> sansCompteAuPremierMvt;
            foreach (var groupe in groupesDoublons.Values)
            {
                // The operation kept is chosen by priority. First comes the first validated
                // operation. Next, the first operation whose first movement has an account. Next,
                // the first with more than one movement. Otherwise the group's first element is
                // kept. Example: in a group [A, B, C] where only B is validated, B is kept and the
                // ids of A and C are returned.
                doublonADeselectionner = groupe[0];
                valides = groupe.FindAll(d => EtatOperationReleveBancaireHelper.EstValide(d.InfosReleveBancaire.Etat));
                if (!EnumerableHelper.IsNullOrEmpty(valides))
                {
                    doublonADeselectionner = valides[0];
                }
                else
                {
                    vides = groupe.FindAll(d => !EnumerableHelper.IsNullOrEmpty(d.ListeMouvement) && !GuidHelper.IsNullOrEmpty(d.ListeMouvement.First().CompteId));
                    if (!EnumerableHelper.IsNullOrEmpty(vides))
                    {
                        doublonADeselectionner = vides[0];
                    }
                    else
                    {
                        sansCompteAuPremierMvt = groupe.FindAll(d => !EnumerableHelper.IsNullOrEmpty(d.ListeMouvement) && d.ListeMouvement.Count > 1);
                        if (!EnumerableHelper.IsNullOrEmpty(sansCompteAuPremierMvt))
                        {
                            doublonADeselectionner = sansCompteAuPremierMvt[0];
                        }
                    }
                }
                // Every member whose id differs from the kept one is returned, so a group of n
                // distinct operations yields n - 1 ids.
                operationsADeselectionner.AddRange(groupe.FindAll(op => !GuidHelper.IsEqual(op.Id, doublonADeselectionner.Id)).ToList());
            }

            return operationsADeselectionner.Select(d => d.Id).ToList();
        }

        #endregion Méthodes calcul doublons

        #region Méthodes

        /// <summary>
        /// Met à jour le montant de la TVA pour le Debit ou Credit selon le signe du montant selectionné pour ce même mouvement
        /// </summary>
        /// <param name="valeurAAffecter">prix qu'on defini au montant correspondant</param>
        /// <param name="typeMontant">type de montat (Debit ou Credit)</param>
        /// <param name="mouvementUI">mouvement en cours</param>
        public static void MajMontantTVA(decimal? valeurAAffecter, TypeMontant typeMontant, MouvementUI mouvementUI)
        {
            // Writes TVA on exactly one side and clears the other. Any TypeMontant other than
            // Debit is treated as credit.
            if (typeMontant == TypeMontant.Debit)
            {
                mouvementUI.MontantTVADebit = valeurAAffecter;
                mouvementUI.MontantTVACredit = null;
            }
            else
            {
                mouvementUI.MontantTVACredit = valeurAAffecter;
                mouvementUI.MontantTVADebit = null;
            }
        }

        /// <summary>
        /// Met à jour le montant du Debit ou Credit selon le signe du montant selectionné pour ce même mouvement
        /// </summary>
        /// <param name="valeurAAffecter">prix qu'on defini au montant correspondant</param>
        /// <param name="typeMontantARemplir">type de montat a remplir (Debit ou Credit)</param>
        /// <param name="mouvementUI">mouvement en cours</param>
        public static void MajMontant(decimal? valeurAAffecter, TypeMontant typeMontantARemplir, MouvementUI mouvementUI)
        {
            // Same one-side rule for the HT amounts: the chosen side gets the value and the
            // opposite side is cleared.
            if (typeMontantARemplir == TypeMontant.Debit)
            {
                mouvementUI.MontantDebit = valeurAAffecter;
                mouvementUI.MontantCredit = null;
            }
            else
            {
                mouvementUI.MontantCredit = valeurAAffecter;
                mouvementUI.MontantDebit = null;
            }
        }

        /// <summary>
        /// Méthode vérifiant l'accessibilité d'écran de saisie par rapport au type du journal.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static BusinessResult<RightType> VerifierTypeJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            // Starts at Update and drops to ReadOnly with an error for a monthly journal or a
            // situation journal. Both tests run, so a journal matching both carries two errors. If
            // the journal cannot be loaded, its errors are merged and Value stays Update.
            BusinessResult<RightType> br = new BusinessResult<RightType>() {Value = RightType.Update};

            // Controle le type du journal
            BusinessResult<Journal> brJournal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            br.Merge(brJournal);

            if (brJournal.IsSuccess)
            {
                if (brJournal.Value != null)
                {
                    if (brJournal.Value.EstMensuel)
                    {
                        br.Value = RightType.ReadOnly;
                        br.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTypeJournal, BusinessErrorResCompta.ReleveBancaire.JournalTypeMensuel);
                    }

                    if (brJournal.Value.TypeJournal == TypeJournal.Situation)
                    {
                        br.Value = RightType.ReadOnly;
                        br.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTypeJournal, BusinessErrorResCompta.ReleveBancaire.JournalTypeSituation);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Méthode vérifiant l'accessibilité d'écran de saisie lors de chargement.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static BusinessResult<RightType> VerifierAccessibiliteSuiteChargement(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            // On loading, access to the screen depends only on the journal-type check.
            return VerifierTypeJournal(dossierId, exerciceId, journalId, fournisseur);
        }

        /// <summary>
        /// Méthode vérifiant l'affichage d'écran de la saisie lors de chargement a partir du releve de compte.
        /// </summary>
        /// <param name="journalId"></param>
        /// <returns></returns>
        public static BusinessResult<RightType> VerifierAffichageSuiteChargement(Guid? journalId)
        {
            // On loading from a statement, display depends only on whether a journal is attached.
            return VerifierJournalAttache(journalId);
        }

        /// <summary>
        /// Méthode vérifiant la présence de journal pour le compte du releve voulu à afficher.
        /// </summary>
        /// <param name="journalId"></param>
        /// <returns></returns>
        public static BusinessResult<RightType> VerifierJournalAttache(Guid? journalId)
        {
            // A missing journal gives None plus an error. When a journal id is present, no error
            // is added and Value keeps the enum's default.
            var br = new BusinessResult<RightType>();

            // Controle journal attaché au compte du releve de compte voulu pour attacher les mouvements.
            if (journalId == null)
            {
                br.AddError(BusinessErrorKindsCompta.Ecriture.AucunJournalAssocie, BusinessErrorResCompta.ReleveBancaire.AucunJournalAssocie);
                br.Value = RightType.None;
            }

            return br;
        }

        /// <summary>
        /// Méthode globale d'autorisation d'affichage de liste des opérations.
        /// </summary>
        /// <param name="compteComptableId"></param>
        /// <param name="journalId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static BusinessResult<RightType> DonnerAutorisationAffichageListeOperation(Guid dossierId, Guid exerciceId, Guid? compteComptableId, Guid? journalId, IFournisseurDonneesEcriture fournisseur)
        {
            // Checks run in order. Without an accounting account the result is ReadOnly. Otherwise
            // the attached-journal check must succeed before journalId.Value is read, which keeps
            // a null id from being dereferenced. The journal-type check then decides the final
            // right.
            BusinessResult<RightType> br = new BusinessResult<RightType>() {Value = RightType.Update};

            if (compteComptableId == null)
            {
                br.AddError(BusinessErrorKindsCompta.Ecriture.AucunCompteComptableAssocie, BusinessErrorResCompta.ReleveBancaire.AucunCompteComptableAssocie);
                br.Value = RightType.ReadOnly;
            }
            else
            {
                BusinessResult<RightType> brVerifierAffichageEtChargement = VerifierAffichageSuiteChargement(journalId);
                br.Merge(brVerifierAffichageEtChargement);
                // Each check overwrites Value, so the result is the last check that ran: None when
                // there is no journal, otherwise Update or ReadOnly from the journal type.
                br.Value = brVerifierAffichageEtChargement.Value;
                if (br.IsSuccess)
                {
                    BusinessResult<RightType> brVerifieAccesEcranEntier = VerifierAccessibiliteSuiteChargement(dossierId, exerciceId, journalId.Value, fournisseur);
                    br.Merge(brVerifieAccesEcranEntier);
                    br.Value = brVerifieAccesEcranEntier.Value;
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode vérifiant si la TVA a été rempli sur au moins une écriture.
        /// </summary>
        /// <param name="listeEcritureUI"></param>
        /// <param name="fournisseurDonneesReleveBancaire"></param>
        /// <returns></returns>
        public static BusinessResult<RightType> DonneDroitGestionTVANiveauReleveBancaire(List<EcritureUI> listeEcritureUI, IFournisseurDonneesReleveBancaire fournisseurDonneesReleveBancaire)
        {
            // Starts from the rules' answer on whether TVA is managed at statement level. If that
            // answer is not Update, the right is still raised to Update when any operation that is
            // not split has a TVA code on its first movement, so the TVA columns stay available
            // once one line uses them.
            BusinessResult<RightType> br = new BusinessResult<RightType> {Value = RightType.None};

            // Vérifie que la gestion de TVA au niveau du relevé de compte n'est pas exigée
            BusinessResult<RightType> brDonnerDroitGestionTVA = ReleveBancaireEcritureRules.DonneDroitGestionTVANiveauReleveBancaire(fournisseurDonneesReleveBancaire);
            br.Merge(brDonnerDroitGestionTVA);
            br.Value = brDonnerDroitGestionTVA.Value;

            // si les règles de gestion de TVA "ne sont pas" déterminées au niveau du relevé de compte (cas par défaut)
            // on regarde si au moins une écriture est bien imputée
            if (br.Value != RightType.Update)
            {
                if (listeEcritureUI.Where(op => op.InfosReleveBancaire != null && !op.InfosReleveBancaire.EstVentilee && op.ListeMouvement != null
                                                && op.ListeMouvement.Count > 0 && !GuidHelper.IsNullOrEmpty(op.ListeMouvement[0].TVAId)).Any())
                {
                    br.Value = RightType.Update;
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode vérifiant la possibilité de génération en base.
        /// le but est désactiver le bouton de generation de la première barre du haut ou cacher les colonnes sens, date de lettrage et CPTE de lettrage
        /// </summary>
        /// <param name="listeFiltree"></param>
        /// <returns></returns>
        public static bool EstGenerationEcriturePossible(List<EcritureUI> listeFiltree)
        {
            // True as soon as one operation can be generated; an empty list gives false.
            return listeFiltree.Any(e => EstGenerationEcriturePossible(e));
        }

        public static bool EstGenerationEcriturePossible(EcritureUI ecriture)
        {
            // Null entries, entries without bank-statement info and validated operations never
            // generate. For the others, && binds tighter than ||, so the test reads: one movement
            // with an account, or more than one movement. A split operation qualifies even with no
            // account, a single line needs an account, and an operation with no movements fails.
            if (ecriture != null && ecriture.InfosReleveBancaire != null && !EtatOperationReleveBancaireHelper.EstValide(ecriture.InfosReleveBancaire.Etat))
            {
                // il y a un compte a qui est située dans le premier mouvement
                if (ecriture.ListeMouvement.Count == 1 && !GuidHelper.IsNullOrEmpty(ecriture.ListeMouvement[0].CompteId) || ecriture.ListeMouvement.Count > 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Méthode vérifiant la date avec le journal.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <param name="liste"></param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <returns></returns>
        public static BusinessResult EstDateAnterieureOuEgaleADateCloture(Guid dossierId, Guid exerciceId, Guid journalId, List<EcritureUI> liste, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult br = new BusinessResult();

            // The journal is loaded for its closing date. If the load fails or returns null, only
            // the merged errors remain and no date check is made.
            BusinessResult<Journal> brJournal = fournisseurDonneesEcriture.DonnerJournal(dossierId, exerciceId, journalId);
            br.Merge(brJournal);

            if (brJournal.IsSuccess)
            {
                if (brJournal.Value != null)
                {
                    // Compares dates only, so a piece dated on the closing day itself counts as
                    // too early. Each operation must have a DatePiece, because .Value is read. One
                    // error is added however many operations fail, and its message carries the
                    // closing date in short date form.
                    if (liste.Any(e => DateHelper.IsLessThanOrEqualTo(e.DatePiece.Value, brJournal.Value.DateCloture, DateComparisonType.DateOnly)))
                    {
                        br.AddError(BusinessErrorKindsCompta.Ecriture.ErreurJournaux, BusinessErrorResCompta.ReleveBancaire.DateAnterieureDateClotureJnl, brJournal.Value.DateCloture.ToShortDateString());
                    }
                }
            }

            return br;
        }

        /// <summary>
        ///     Fonction sollicitant la génération de la listes des écritures en fonction des infos de la  EcritureUI
        /// </summary>
        /// <param name="listeOperation">EcritureUI servant de référence pour la constitution des opérations</param>
        /// <param name="compteBanqueId">compte banque Id</param>
        /// <param name="codeColla">collaborateur</param>
        /// <param name="nombreDecimalesArrondi">nombre decimal d'arrondi</param>
        /// <param name="dicoOpIdEcriId">dictionnaire contenant l'id de l'écriture par rapport à l'id de l'opération</param>
        /// <param name="fournisseur">fournisseur de données saisie d'écritures</param>
        /// <returns>Code erreur</returns>
        public virtual BusinessResult<List<Ecriture>> GenererListeEcritureDepuisReleve(List<EcritureUI> listeOperation, Guid compteBanqueId, string codeColla, int nombreDecimalesArrondi, Dictionary<Guid, Guid> dicoOpIdEcriId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Operations are generated in list order. Each receives the entry generated just
            // before it, so piece numbering continues from it; the first receives null and starts
            // from the journal's last piece number.
            BusinessResult<List<Ecriture>> br = new BusinessResult<List<Ecriture>> {Value = new List<Ecriture>()};
            Ecriture ecritureGeneree = null;


            // On parcours la liste des opérations en écriture et on les génère en base.
            foreach (EcritureUI operation in listeOperation)
            {
                BusinessResult<Ecriture> brGenereEcritureDepuisReleve = GenererEcritureDepuisReleve(operation, ecritureGeneree, compteBanqueId, codeColla, nombreDecimalesArrondi, fournisseur);
                br.Merge(brGenereEcritureDepuisReleve);
                // Stops at the first failure or null result. Entries already generated stay in the
                // returned list and in the mapping, alongside the merged errors.
                if (!brGenereEcritureDepuisReleve.IsSuccess || brGenereEcritureDepuisReleve.Value == null)
                {
                    break;
                }
                br.Value.Add(brGenereEcritureDepuisReleve.Value);
                // Maps each operation id to its new entry id. Dictionary.Add throws if the
                // operation id is already a key, including a key left by an earlier call that
                // shared the dictionary.
                dicoOpIdEcriId.Add(operation.Id, brGenereEcritureDepuisReleve.Value.Id);

                ecritureGeneree = brGenereEcritureDepuisReleve.Value;
            }

            return br;
        }

        /// <summary>
        /// Méthode calculant le montant de solde d'une opération 
        /// </summary>
        /// <param name="ecriture"></param>
        /// <returns></returns>
        public virtual decimal DonnerMontantSoldeOperation(EcritureUI ecriture)
        {
            // Balance = operation debit + every movement debit and TVA debit - (operation credit +
            // every movement credit and TVA credit), with missing totals counted as zero. Example:
            // an operation credit of 120 with one movement of debit 100 and TVA debit 20 gives 0 +
            // 120 - (120 + 0) = 0, meaning balanced.
            decimal? debitMvtTVA = null;
            decimal? creditMvtTVA = null;

            // Calcul des mvts TVA
            foreach (var mouvement in ecriture.ListeMouvement)
            {
                debitMvtTVA = DecimalHelper.Add(debitMvtTVA, mouvement.MontantDebit);
                debitMvtTVA = DecimalHelper.Add(debitMvtTVA, mouvement.MontantTVADebit);
                creditMvtTVA = DecimalHelper.Add(creditMvtTVA, mouvement.MontantCredit);
                creditMvtTVA = DecimalHelper.Add(creditMvtTVA, mouvement.MontantTVACredit);
            }

            return (ecriture.MontantDebit ?? 0) + (debitMvtTVA ?? 0) - ((ecriture.MontantCredit ?? 0) + (creditMvtTVA ?? 0));
        }

        /// <summary>
        ///     Fonction sollicitant la génération de la Ecriture en fonction des infos de la  OperationReleveBancaireUI
        /// </summary>
        /// <param name="operation">OperationReleveBancaireUI servant de référence pour la constitution des écritures</param>
        /// <param name="ecritureGenereePrecedente">Ecriture générée précédemment selon l'operation précédente</param>
        /// <param name="compteBanqueId">compte banque Id</param>
        /// <param name="codeColla">collaborateur</param>
        /// <param name="nombreDecimalesArrondi">nombre decimal d'arrondi</param>
        /// <param name="fournisseur">fournisseur de donnée saisie d'ecriture </param>
        /// <returns>Ecriture générée selon l'OperationReleveBancaireUI</returns>
        public virtual BusinessResult<Ecriture> GenererEcritureDepuisReleve(EcritureUI operation, Ecriture ecritureGenereePrecedente, Guid compteBanqueId, string codeColla, int nombreDecimalesArrondi, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Generated entries always get an exchange rate of 1.
            const int tauxChangeParDefaut = 1;
            // The entry is built in a fixed order. The header and numbering come first, because
            // movements copy the header's period, journal, date and totals. Metadata, payment
            // mode, movements and comment follow. Errors from each step are merged but do not stop
            // the later steps.
            var br = new BusinessResult<Ecriture> {Value = new Ecriture()};

            br.Value.EcritureInfosBase = new EcritureInfosBase();
            br.Value.EcritureInfosComplementaire = new EcritureInfosComplementaire();
            br.Value.EcritureInfosSaisie = new EcritureInfosSaisie();

            // The entry id is created before any movement is built, because each movement's
            // EcritureId refers to it.
            br.Value.Id = Guid.NewGuid();
            br.Value.DossierId = operation.DossierId;

            // Fills the header, including piece number, period and provenance. This must run
            // before the movement builders below, which read those fields.
            br.Merge(GenererInfosBaseEcritureDepuisReleve(operation, ecritureGenereePrecedente, fournisseur, br.Value));
            if (operation.ListeDocumentEcriture != null)
            {
                // Attached documents are carried over only when the operation has a list;
                // otherwise ListeDocument is left as the new Ecriture set it.
                br.Value.ListeDocument = operation.ListeDocumentEcriture;
            }
            // Creation metadata uses the collaborator code passed in and the local clock; the
            // entry is left modifiable.
            br.Value.EcritureInfosComplementaire.CollaCreation = codeColla;
            br.Value.EcritureInfosComplementaire.DateCreation = DateTime.Now;
            br.Value.EcritureInfosComplementaire.EstModifiable = true;
            br.Value.EcritureInfosComplementaire.TauxChange = tauxChangeParDefaut;
            br.Value.EcritureInfosSaisie.DateFacture = operation.DateFacture;

            //rajoute l'id du mode de reglement en fonction du typeOperation
            if (operation.InfosReleveBancaire != null)
            {
                // The payment mode is looked up from the bank operation type code. It is set only
                // when the lookup succeeds with a non-empty id; otherwise ModeReglementId is not
                // touched.
                BusinessResult<ModeReglementCO> brMode = fournisseur.ObtenirModeReglementParTypeOperation(operation.DossierId, operation.InfosReleveBancaire.TypeOperationBancaireCode);
                br.Merge(brMode);
                if (brMode.IsSuccess && brMode.Value != null)
                {
                    if (!GuidHelper.IsNullOrEmpty(brMode.Value.Id))
                    {
                        br.Value.EcritureInfosSaisie.ModeReglementId = brMode.Value.Id;
                    }
                }
            }

            // création d'un mouvement
            br.Value.ListeMouvement = new List<Mouvement>();

            // construction des mvt
            if (operation.ListeMouvement != null)
            {
                BusinessResult<List<Mouvement>> brMvtsOperation;
                // Exactly one movement takes the non-split path: bank line, optional TVA line and
                // balancing line. Any other count, zero included, takes the split path, which with
                // no lines yields nothing and leaves the list empty.
                if (operation.ListeMouvement.HasOnlyOneElement())
                {
                    brMvtsOperation = GenererListeMvtOperationNonVentilee(operation.ListeMouvement[0], br.Value, compteBanqueId, nombreDecimalesArrondi, fournisseur);
                    br.Merge(brMvtsOperation);
                }
                else
                {
                    brMvtsOperation = GenererListeMvtOperationVentilee(operation, br.Value, compteBanqueId, fournisseur);
                    br.Merge(brMvtsOperation);
                }

                // Generated movements replace the empty list only on success with at least one
                // element, so a failed build leaves the entry without movements.
                if (brMvtsOperation.IsSuccess && brMvtsOperation.Value.HasElement())
                {
                    br.Value.ListeMouvement = brMvtsOperation.Value;
                }

                // Order numbers start at 1 and follow the final list order, TVA and balancing
                // movements included.
                for (int i = 0; i < br.Value.ListeMouvement.Count; i++)
                {
                    br.Value.ListeMouvement[i].MvtInfosBase.NoOrdre = i + 1;
                }
            }

            // Commentaire de l'ecriture
            br.Value.EcritureCommentaire = new EcritureCommentaire {Commentaire = operation.Commentaire};

            return br;
        }

        /// <summary>
        ///     Fonction sollicitant la génération des informations de base de l'Ecriture( respecte le ModeAlimentation pour la
        ///     contrepartie)
        /// </summary>
        /// <param name="operation">OperationReleveBancaireUI référence</param>
        /// <param name="ecritureGenereePrecedente">Ecriture générée précédemment selon l'operation précédente</param>
        /// <param name="fournisseur">fournisseur de donnée saisie d'ecriture </param>
        /// <param name="ecritureACompleter">Ecriture à compléter</param>
        /// <returns></returns>
        private BusinessResult GenererInfosBaseEcritureDepuisReleve(EcritureUI operation, Ecriture ecritureGenereePrecedente, IFournisseurDonneesSaisieEcriture fournisseur, Ecriture ecritureACompleter)
        {
            BusinessResult brResultat = new BusinessResult();

            // Compléter les infos de bases de l'écriture
            ecritureACompleter.EcritureInfosBase.CompteContrepartieId = operation.CompteContrepartieId;
            // Header fields are filled before the representations are built, because numbering
            // reads the date, journal and amounts through them.
            ecritureACompleter.EcritureInfosBase.DatePiece = operation.DatePiece;

            ecritureACompleter.EcritureInfosBase.ExerciceId = operation.ExerciceId;
            ecritureACompleter.EcritureInfosBase.JournalId = operation.JournalId;

            // Rempli le global de l'écriture
            CompleterLibelleEcriture(operation, ecritureACompleter);
            // The header totals are the operation totals. Movement builders reuse them: the
            // balancing movement copies them, and a bank line without amounts reverses them.
            ecritureACompleter.EcritureInfosBase.MontantCredit = operation.MontantCredit;
            ecritureACompleter.EcritureInfosBase.MontantDebit = operation.MontantDebit;

            RepresentationEcriture representation = new RepresentationEcriture();
            representation.InitialiserRepresentationEcriture(ecritureACompleter);

            // The previous entry is either the one generated just before or, for the first
            // operation, a minimal entry carrying the journal's last piece number. Both
            // representations feed the piece-number calculation.
            Ecriture ecritureGenereePrecedenteAUtiliser = InitialiseEcriturePrecedente(operation, ecritureGenereePrecedente, fournisseur, ecritureACompleter);
            RepresentationEcriture representationPrec = new RepresentationEcriture();
            representationPrec.InitialiserRepresentationEcriture(ecritureGenereePrecedenteAUtiliser);

            brResultat.Merge(CompleteNoPieceEcriture(operation, fournisseur, ecritureACompleter, representation, representationPrec));

            // The period is looked up after numbering and stays unset if the lookup fails;
            // movements built afterwards copy whatever value it holds.
            BusinessResult<Periode> brPeriode = fournisseur.DonnerPeriodeExercice(ecritureACompleter.DossierId, ecritureACompleter.EcritureInfosBase.ExerciceId);
            brResultat.Merge(brPeriode);
            if (brPeriode.IsSuccess && brPeriode.Value != null)
            {
                ecritureACompleter.EcritureInfosBase.PeriodeId = brPeriode.Value.Id;
            }

            // Provenance is set here, before the movements are built, because the split path
            // passes it to movement conversion.
            ecritureACompleter.EcritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.ReleveBancaire;

            return brResultat;
        }

        private BusinessResult CompleteNoPieceEcriture(EcritureUI operation, IFournisseurDonneesSaisieEcriture fournisseur, Ecriture ecritureACompleter, RepresentationEcriture representation, RepresentationEcriture representationPrec)
        {
            BusinessResult brResultat = new BusinessResult();

            // The operation's own piece number wins. Without one, a number is computed only when
            // automatic increment is configured; with Aucun, or a failed parameter lookup, NoPiece
            // stays unset.
            if (string.IsNullOrEmpty(operation.NoPiece))
            {
                // Determine le no de piece de l'opération suivant sa regle d'incrémentation
                BusinessResult<ParamSaisieEcritures> brParam = fournisseur.DonnerParamEcriture();
                brResultat.Merge(brParam);
                if (brParam.IsSuccess && brParam.Value != null && brParam.Value.TypeIncrementAutoNoPiece != TypeIncrementAutoNoPiece.Aucun)
                {
                    // The rules derive the next usable number from this entry and the previous
                    // one. On failure the header keeps no piece number, and the error is merged.
                    BusinessResult<string> brDernierNoPiece = ReleveBancaireEcritureRules.DonnerDernierNoPieceUtilisable(representation, representationPrec, fournisseur, true);
                    brResultat.Merge(brDernierNoPiece);
                    if (brDernierNoPiece.IsSuccess)
                    {
                        ecritureACompleter.EcritureInfosBase.NoPiece = brDernierNoPiece.Value;
                    }
                }
            }
            else
            {
                ecritureACompleter.EcritureInfosBase.NoPiece = operation.NoPiece;
            }

            return brResultat;
        }

        private static Ecriture InitialiseEcriturePrecedente(EcritureUI operation,
                                                             Ecriture ecritureGenereePrecedente,
                                                             IFournisseurDonneesSaisieEcriture fournisseur,
                                                             Ecriture ecritureACompleter)
        {
            Ecriture ecritureGenereePrecedenteAUtiliser;
            // For the first operation of a batch there is no previous entry, so a minimal one is
            // built with dossier, exercice and journal plus the journal's last used piece number.
            // The ids read from ecritureACompleter were copied from the operation just before this
            // call. A failed lookup leaves that number unset.
            if (ecritureGenereePrecedente == null)
            {
                ecritureGenereePrecedenteAUtiliser = new Ecriture
                {
                    DossierId = operation.DossierId, EcritureInfosBase = new EcritureInfosBase {ExerciceId = operation.ExerciceId, JournalId = operation.JournalId}
                };
                BusinessResult<string> brDernierNoPiece = fournisseur.DonnerDernierNoPieceJournal(ecritureACompleter.DossierId, ecritureACompleter.EcritureInfosBase.ExerciceId,
                                                                                                  ecritureACompleter.EcritureInfosBase.JournalId);
                if (brDernierNoPiece.IsSuccess)
                {
                    ecritureGenereePrecedenteAUtiliser.EcritureInfosBase.NoPiece = brDernierNoPiece.Value;
                }
            }
            else
            {
                ecritureGenereePrecedenteAUtiliser = ecritureGenereePrecedente;
            }
            return ecritureGenereePrecedenteAUtiliser;
        }

        /// <summary>
        /// Gestion du libelle de l'ecriture selon la présence de la ventilation
        /// </summary>
        /// <param name="operation">operation</param>
        /// <param name="ecritureACompleter">ecriture en cours d'alimentation</param>
        private static void CompleterLibelleEcriture(EcritureUI operation, Ecriture ecritureACompleter)
        {
            // Gestion du libelle :
            if (string.IsNullOrWhiteSpace(operation.Libelle))
            {
                // A blank or whitespace-only libellé falls back to the single movement's label.
                // With several movements, or no list, the header label is left unset.
                if (operation.ListeMouvement != null && operation.ListeMouvement.HasOnlyOneElement())
                {
                    ecritureACompleter.EcritureInfosBase.Libelle = operation.ListeMouvement[0].Libelle;
                }
                // Si opération ventilée : libelle est laissé vide.
            }
            else
            {
                ecritureACompleter.EcritureInfosBase.Libelle = operation.Libelle;
            }
        }


        /// <summary>
        ///     Fonction sollicitant la génération de la liste des Mouvements dans le cas d'une opération non ventilée.
        /// </summary>
        /// <param name="mvtReleve">Operation servant de référence pour la constitution des écritures</param>
        /// <param name="ecritureGeneree">Ecriture générée à partir de l'operation</param>
        /// <param name="compteBanqueId">compte banque Id</param>
        /// <param name="nombreDecimalesArrondi">nombre decimal d'arrondi</param>
        /// <param name="fournisseur">fournisseur de données saisie d'écritures</param>
        /// <returns></returns>
        public virtual BusinessResult<List<Mouvement>> GenererListeMvtOperationNonVentilee(MouvementUI mvtReleve, Ecriture ecritureGeneree, Guid compteBanqueId, int nombreDecimalesArrondi,
                                                                                           IFournisseurDonneesSaisieEcriture fournisseur)
        {
            string libellePremierMvt = string.Empty;
            string numeroPremierMvt = string.Empty;
            var br = new BusinessResult<List<Mouvement>> {Value = new List<Mouvement>()};


            // The first movement is the bank-statement line itself, built with the header's
            // period, journal, totals and date.
            BusinessResult<Mouvement> brMvtRelveBancaire = GenererPremierMouvement(mvtReleve, ecritureGeneree.Id,
                                                                                   ecritureGeneree.EcritureInfosBase.PeriodeId, ecritureGeneree.EcritureInfosBase.JournalId,
                                                                                   ecritureGeneree.EcritureInfosBase.MontantDebit, ecritureGeneree.EcritureInfosBase.MontantCredit, ecritureGeneree.EcritureInfosBase.DatePiece, nombreDecimalesArrondi, fournisseur);
            br.Merge(brMvtRelveBancaire);
            if (brMvtRelveBancaire.IsSuccess && brMvtRelveBancaire.Value != null)
            {
                // A deep copy holding only this movement is given to the TVA builder. It sees the
                // line its TVA derives from, while the entry being generated is left untouched.
                Ecriture copieEcriture = CloneableManager.DeepCopy(ecritureGeneree);
                copieEcriture.ListeMouvement = new List<Mouvement> {brMvtRelveBancaire.Value};

                // Contrat : Affecter la liste des mouvements à ecritureGeneree n'est pas nécessaire MAIS GenererMouvementComplementaire suivant à besoin d'infos du mouvement RelveBancaire.

                br.Value.Add(brMvtRelveBancaire.Value);
                // Both the 'first' and 'last' label and number later passed to the balancing
                // movement come from this single bank line, so every label mode gives the same
                // text here.
                libellePremierMvt = brMvtRelveBancaire.Value.MvtInfosSaisie.Libelle;
                numeroPremierMvt = brMvtRelveBancaire.Value.MvtInfosSaisie.Numero;

                // Creation et ajout du mvt de TVA
                if (!GuidHelper.IsNullOrEmpty(brMvtRelveBancaire.Value.MvtInfosTVA.TVAId))
                {
                    // A TVA movement is added only when the first movement carries a TVA code. It
                    // takes its date and piece number from that movement.
                    BusinessResult<Mouvement> brMouvement = AjouterMouvementTVA(mvtReleve, copieEcriture, brMvtRelveBancaire.Value, fournisseur);
                    br.Merge(brMouvement);
                    if (br.IsSuccess && brMouvement.Value != null)
                    {
                        br.Value.Add(brMouvement.Value);
                    }
                }
                // The balancing movement is built only if nothing has failed so far, including the
                // TVA step. Otherwise the list holds just the lines already added.
                if (br.IsSuccess)
                {
                    // Creation et ajout du mvt Contrepartie selon le parametre de generation en base des écritures.
                    BusinessResult<Mouvement> brContrepartieMvt = GenererMouvementComplementaire(ecritureGeneree.Id, ecritureGeneree.EcritureInfosBase, compteBanqueId,
                                                                                                 ecritureGeneree.DossierId, brMvtRelveBancaire.Value.MvtInfosSaisie.Libelle,
                                                                                                 libellePremierMvt, brMvtRelveBancaire.Value.MvtInfosSaisie.Numero, numeroPremierMvt,
                                                                                                 fournisseur);
                    br.Merge(brContrepartieMvt);
                    if (brContrepartieMvt.IsSuccess && brContrepartieMvt.Value != null)
                    {
                        br.Value.Add(brContrepartieMvt.Value);
                    }
                }
            }

            return br;
        }

        /// <summary>
        ///     Fonction sollicitant la génération de la liste des Mouvements dans le cas d'une opération ventilée.
        ///     Si first est a nul c'était le premier mouvement (POSSIBILITE pour y créer un mouvement relevé)
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="ecritureGeneree"></param>
        /// <param name="compteBanqueId"></param>
        /// <param name="fournisseur">fournisseur de données saisie d'écritures</param>
        /// <returns></returns>
        public virtual BusinessResult<List<Mouvement>> GenererListeMvtOperationVentilee(EcritureUI operation, Ecriture ecritureGeneree, Guid compteBanqueId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var br = new BusinessResult<List<Mouvement>> {Value = new List<Mouvement>()};

            // initialiser le tupe de la classe d'ecriture si c'est une banque récupérer le compte ID avec la classe Banque
            // Que le premier mouvement est renseigné complètement. Pour simplifier ici.
            ClasseEcriture classeEcriture = ClasseEcriture.Tiers;
            // When the journal loads, its class of entry replaces the Tiers default; every
            // converted line then receives it.
            BusinessResult<Journal> brJournalTypeClasse = fournisseur.DonnerJournal(ecritureGeneree.DossierId, ecritureGeneree.EcritureInfosBase.ExerciceId, ecritureGeneree.EcritureInfosBase.JournalId);
            br.Merge(brJournalTypeClasse);
            if (brJournalTypeClasse.IsSuccess && brJournalTypeClasse.Value != null)
            {
                classeEcriture = brJournalTypeClasse.Value.ClasseEcriture;
            }

            // The copy accumulates converted lines, so each TVA movement is built against all
            // lines converted up to that point.
            Ecriture copieEcriture = CloneableManager.DeepCopy(ecritureGeneree);
            copieEcriture.ListeMouvement = new List<Mouvement>();
            foreach (MouvementUI mvtReleveUI in operation.ListeMouvement)
            {
                // Each UI line is converted with the entry's date, provenance and journal and with
                // this class's rules object. The first failure stops the loop: lines already
                // converted stay in the result, and the balancing movement below is skipped.
                BusinessResult<Mouvement> brMvtOperationPartie = MouvementUITransformation.MouvementUIVersMouvement(mvtReleveUI, ecritureGeneree.EcritureInfosBase.DatePiece, fournisseur, ReleveBancaireEcritureRules, ecritureGeneree.EcritureInfosBase.ProvenanceEcriture, ecritureGeneree.EcritureInfosBase.JournalId);
                br.Merge(brMvtOperationPartie);

                if (!brMvtOperationPartie.IsSuccess || brMvtOperationPartie.Value == null)
                {
                    break;
                }

                // Whatever the conversion produced, converted lines are forced to classic
                // provenance, editable and unlocked, and are tied to this entry and its period.
                brMvtOperationPartie.Value.MvtInfosBase.ClasseEcriture = classeEcriture;
                brMvtOperationPartie.Value.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Classique;
                brMvtOperationPartie.Value.MvtInfosComplementaire.EstModifiable = true;
                brMvtOperationPartie.Value.MvtInfosComplementaire.EstVerrouille = false;
                brMvtOperationPartie.Value.MvtInfosBase.PeriodeId = ecritureGeneree.EcritureInfosBase.PeriodeId;
                brMvtOperationPartie.Value.MvtInfosBase.EcritureId = ecritureGeneree.Id;
                // Blank numbers are stored as null rather than whitespace.
                if (string.IsNullOrWhiteSpace(brMvtOperationPartie.Value.MvtInfosSaisie.Numero))
                {
                    brMvtOperationPartie.Value.MvtInfosSaisie.Numero = null;
                }

                br.Value.Add(brMvtOperationPartie.Value);
                copieEcriture.ListeMouvement.Add(brMvtOperationPartie.Value);

                // Creation et ajout du mvt de TVA
                if (!GuidHelper.IsNullOrEmpty(mvtReleveUI.TVAId) && (mvtReleveUI.MontantTVADebit != null || mvtReleveUI.MontantTVACredit != null))
                {
                    // Here a TVA movement needs both a TVA code and a TVA amount on the line; the
                    // non-split path checks only the code.
                    BusinessResult<Mouvement> brMouvement = AjouterMouvementTVA(mvtReleveUI, copieEcriture, brMvtOperationPartie.Value, fournisseur);
                    br.Merge(brMouvement);
                    if (br.IsSuccess && brMouvement.Value != null)
                    {
                        br.Value.Add(brMouvement.Value);
                    }
                }
            }

            // The balancing movement takes its label and number from the first and last generated
            // movements. The last one is a TVA movement when the final line had TVA.
            if (br.IsSuccess && br.Value.HasElement())
            {
                // Creation et ajout du mvt Contrepartie selon le parametre de generation en base des écritures.
                BusinessResult<Mouvement> brContrepartieMvt = GenererMouvementComplementaire(ecritureGeneree.Id, ecritureGeneree.EcritureInfosBase, compteBanqueId,
                                                                                             ecritureGeneree.DossierId, br.Value[0].MvtInfosSaisie.Libelle, br.Value[br.Value.Count - 1].MvtInfosSaisie.Libelle,
                                                                                             br.Value[0].MvtInfosSaisie.Numero, br.Value[br.Value.Count - 1].MvtInfosSaisie.Numero, fournisseur);
                br.Merge(brContrepartieMvt);
                if (brContrepartieMvt.IsSuccess && brContrepartieMvt.Value != null)
                {
                    br.Value.Add(brContrepartieMvt.Value);
                }
            }

            return br;
        }

        /// <summary>
        ///     Ajout et retour d'un mouvement de tva depuis un premier mouvement d'releve de compte.
        /// </summary>
        /// <param name="mouvement"> mouvement de reference</param>
        /// <param name="ecriture"> ecriture de reference</param>
        /// <param name="mouvementPrecedent"> mouvement de precedant definissant les données a utiliser pour compléter le nouveau mouvement de TVA</param>
        /// <param name="fournisseur">fournisseur de données saisie d'écritures</param>
        /// <returns></returns>
        public BusinessResult<Mouvement> AjouterMouvementTVA(MouvementUI mouvement, Ecriture ecriture, Mouvement mouvementPrecedent, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Delegates to the base CreerMouvementTVA with a new EcritureRulesManager. It then
            // sets the date and piece number to those of the movement the TVA derives from.
            BusinessResult<Mouvement> brMouvementTva = CreerMouvementTVA(mouvement, new EcritureRulesManager(), ecriture, fournisseur, false);
            if (brMouvementTva.IsSuccess && brMouvementTva.Value != null)
            {
                brMouvementTva.Value.MvtInfosBase.DatePiece = mouvementPrecedent.MvtInfosBase.DatePiece;
                brMouvementTva.Value.MvtInfosBase.NoPiece = mouvementPrecedent.MvtInfosBase.NoPiece;
            }
            return brMouvementTva;
        }

        /// <summary>
        ///     Generation du premier mouvement depuis la tranche du releve de compte
        /// </summary>
        /// <param name="mvtReleve">mouvement de l'operation</param>
        /// <param name="ecritureId">Id de l'écriture concernée</param>
        /// <param name="periodeId">Periode en cours</param>
        /// <param name="journalId">Id de Journal pour connaitre le type de classe d'ecriture</param>
        /// <param name="montantDebitEcri">montant debit de l'ecriture</param>
        /// <param name="montantCreditEcri">Montant credit de l'ecriture</param>
        /// <param name="datePiece">date de piece</param>
        /// <param name="nombreDecimalesArrondi">nombre decimal d'arrondi</param>
        /// <param name="fournisseur">fournisseur de données saisie d'écritures</param>
        /// <returns>Premier mouvement coté banque d'après une tranche d'opération du RB</returns>
        public virtual BusinessResult<Mouvement> GenererPremierMouvement(MouvementUI mvtReleve, Guid ecritureId, Guid periodeId, Guid journalId, decimal? montantDebitEcri, decimal? montantCreditEcri, DateTime? datePiece, int nombreDecimalesArrondi, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Starts from the common movement template, then fills the bank-side account, amounts,
            // dates, label, quantities, TVA and analytics from the statement line.
            BusinessResult<Mouvement> br = RenseignerMvt(mvtReleve.DossierId, mvtReleve.ExerciceId, journalId, periodeId, ecritureId, datePiece, fournisseur);

            if (br.IsSuccess && br.Value != null)
            {
                br.Value.MvtInfosBase.CompteId = mvtReleve.CompteId;
                // Contrat : car nous sommes dans la banque mes montants doivent être identique en national et en devise
                //           la ventilation a ce stade ne sert pas car elle n'est pas modifiable, mais par soucis fonctionnel on préfère ne pas s'arreter à une assetion
                if (mvtReleve.MontantDebit != null || mvtReleve.MontantCredit != null)
                {
                    // The line's amounts are copied as they are whenever either side is set.
                    br.Value.MvtInfosBase.MontantDebit = mvtReleve.MontantDebit;
                    br.Value.MvtInfosBase.MontantCredit = mvtReleve.MontantCredit;
                }
                else // si on a pas de ventilation (cas de modele), il faut inverser pour rester cohérent
                {
                    // Otherwise the entry totals are swapped. Example: an entry debit of 150
                    // becomes a movement credit of 150, opposite to the balancing movement, which
                    // copies the totals on the same sides.
                    br.Value.MvtInfosBase.MontantDebit = montantCreditEcri;
                    br.Value.MvtInfosBase.MontantCredit = montantDebitEcri;
                }

                br.Value.MvtInfosSaisie.Date1 = mvtReleve.Date1;
                br.Value.MvtInfosSaisie.Date2 = mvtReleve.Date2;
                br.Value.MvtInfosSaisie.Libelle = mvtReleve.Libelle;
                // A blank number on the line leaves the movement's number unset rather than
                // storing whitespace.
                if (!string.IsNullOrWhiteSpace(mvtReleve.Numero))
                {
                    br.Value.MvtInfosSaisie.Numero = mvtReleve.Numero;
                }
                br.Value.MvtInfosSaisie.Quantite1 = mvtReleve.Quantite1;
                br.Value.MvtInfosSaisie.Quantite2 = mvtReleve.Quantite2;

                br.Value.MvtInfosTVA.TVAId = mvtReleve.TVAId;
                br.Value.MvtInfosTVA.TauxTVA = mvtReleve.TauxTVA;
                // The TVA type is set to Simple only when a code is present; without a code the
                // TVA fields stay as copied.
                if (!GuidHelper.IsNullOrEmpty(br.Value.MvtInfosTVA.TVAId))
                {
                    br.Value.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.Simple;
                }

                // Analytic allocations from every axe are merged into one flat list. Entries
                // without allocations add nothing, and with no source list the movement's list is
                // left untouched.
                if (!EnumerableHelper.IsNullOrEmpty(mvtReleve.ListeAffectationAnalytique))
                {
                    br.Value.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                    foreach (AffectationAnalytiqueMvtUI listeAffectationAnalytique in mvtReleve.ListeAffectationAnalytique)
                    {
                        if (listeAffectationAnalytique.ListeAffectations.HasElement())
                        {
                            br.Value.ListeAffectationAnalytique.AddRange(listeAffectationAnalytique.ListeAffectations);
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Generation d'un second mouvement depuis la tranche du releve de compte
        /// </summary>
        /// <param name="mvtReleve"></param>
        /// <param name="ecritureId"></param>
        /// <param name="periodeId"></param>
        /// <param name="journalId"></param>
        /// <param name="montantDebitMvt"></param>
        /// <param name="montantCreditMvt"></param>
        /// <param name="montantDebitEcri"></param>
        /// <param name="montantCreditEcri"></param>
        /// <param name="datePiece"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<Mouvement> GenererSecondMouvement(MouvementUI mvtReleve, Guid ecritureId, Guid periodeId, Guid journalId, decimal? montantDebitMvt,
                                                                        decimal? montantCreditMvt, decimal? montantDebitEcri, decimal? montantCreditEcri, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Builds a TVA movement. The line's TVAId must have a value, because .Value is read.
            // The account comes from the TVA's exoneration list for this exercice.
            BusinessResult<Mouvement> br = RenseignerMvt(mvtReleve.DossierId, mvtReleve.ExerciceId, journalId, periodeId, ecritureId, datePiece, fournisseur);

            if (br.IsSuccess && br.Value != null)
            {
                // Contrat : Un second mouvement représente un mouvement de TVA qui sera recalculé a sa modification...
                BusinessResult<TVA> brTVAExo = fournisseur.DonnerTVA(mvtReleve.DossierId, mvtReleve.TVAId.Value);
                br.Merge(brTVAExo);
                if (brTVAExo.IsSuccess && brTVAExo.Value != null)
                {
                    br.Value.MvtInfosBase.CompteId = fournisseur.ChargerCompteIdCodeTVA(brTVAExo.Value.ListeTvaExo, mvtReleve.ExerciceId);
                }

                // Amounts are taken in this order: TVA debit, then TVA credit, then the difference
                // between the entry total and the line amount. Example: a line debit of 100 and an
                // entry credit of 120 give a movement debit of 120 - 100 = 20. Only one side is
                // ever set.
                if (mvtReleve.MontantTVADebit != null)
                {
                    br.Value.MvtInfosBase.MontantDebit = mvtReleve.MontantTVADebit;
                }
                else if (mvtReleve.MontantTVACredit != null)
                {
                    br.Value.MvtInfosBase.MontantCredit = mvtReleve.MontantTVACredit;
                }
                else if (montantDebitMvt != null)
                {
                    br.Value.MvtInfosBase.MontantDebit = montantCreditEcri - montantDebitMvt;
                }
                else if (montantCreditMvt != null)
                {
                    br.Value.MvtInfosBase.MontantCredit = montantDebitEcri - montantCreditMvt;
                }

                br.Value.MvtInfosSaisie.Libelle = mvtReleve.Libelle;
                // Quantities are zeroed and the TVA type is set to deductible, whatever the source
                // line held.
                br.Value.MvtInfosSaisie.Quantite1 = 0;
                br.Value.MvtInfosSaisie.Quantite2 = 0;
                br.Value.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.MouvementTVA;
                br.Value.MvtInfosTVA.TVAId = mvtReleve.TVAId;
                br.Value.MvtInfosTVA.TauxTVA = mvtReleve.TauxTVA;
                br.Value.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.TVADeductible;
            }

            return br;
        }

        /// <summary>
        ///     Generation du mouvement contrepartie depuis l'écriture en cours.
        ///     Génération des libelles selon les paramétres des écritures = ModeAlimentationLibelleSaisie
        /// </summary>
        /// <param name="ecritureId"></param>
        /// <param name="ecriInfosBase"></param>
        /// <param name="compteId"></param>
        /// <param name="dossierId"></param>
        /// <param name="libellePremierMvt"></param>
        /// <param name="libelleDernierMvt"></param>
        /// <param name="numeroPremierMvt"></param>
        /// <param name="numeroDernierMvt"></param>
        /// <param name="fournisseur">fournisseur de données saisie d'écritures</param>
        /// <returns></returns>
        public virtual BusinessResult<Mouvement> GenererMouvementComplementaire(Guid ecritureId, EcritureInfosBase ecriInfosBase, Guid compteId, Guid dossierId, string libellePremierMvt, string libelleDernierMvt, string numeroPremierMvt, string numeroDernierMvt, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Mouvement> br = RenseignerMvt(dossierId, ecriInfosBase.ExerciceId, ecriInfosBase.JournalId, ecriInfosBase.PeriodeId, ecritureId, ecriInfosBase.DatePiece,
                                                         fournisseur);

            if (br.IsSuccess && br.Value != null)
            {
                BusinessResult<ParamSaisieEcritures> brParam = fournisseur.DonnerParamEcriture();
                br.Merge(brParam);
                // Label and number rules come from the dossier's entry parameters. If the lookup
                // fails, both stay unset, but the account and amounts below are still applied.
                if (brParam.IsSuccess)
                {
                    // Détermine le libellé de l'écriture selon le paramétre de dossier
                    switch (brParam.Value.LibelleContrepartieAutogeneree)
                    {
                        case ModeAlimentationLibelleSaisie.DernierMouvement:
                            br.Value.MvtInfosSaisie.Libelle = libelleDernierMvt;
                            break;
                        case ModeAlimentationLibelleSaisie.PremierMouvement:
                            br.Value.MvtInfosSaisie.Libelle = libellePremierMvt;
                            break;
                        // In account-label mode, the account is loaded at label level for this
                        // exercice. A failed load leaves the label unset.
                        case ModeAlimentationLibelleSaisie.LibelléDuCompteComptable:
                            BusinessResult<Compte> compte = fournisseur.DonnerCompte(dossierId, ecriInfosBase.ExerciceId, compteId, NiveauContenuCompte.Niveau_4_Libelle);
                            br.Merge(compte);
                            if (compte.IsSuccess && compte.Value != null)
                            {
                                br.Value.MvtInfosSaisie.Libelle = compte.Value.CompteInfosExercice.Libelle;
                            }
                            break;
                    }

                    // Détermine le numéro de facture selon le paramétre de dossier
                    switch (brParam.Value.NumeroContrepartieAutogeneree)
                    {
                        // Number mode handles only first and last movement. Any other mode leaves
                        // the number unset.
                        case ModeAlimentationLibelleSaisie.DernierMouvement:
                            br.Value.MvtInfosSaisie.Numero = numeroDernierMvt;
                            break;
                        case ModeAlimentationLibelleSaisie.PremierMouvement:
                            br.Value.MvtInfosSaisie.Numero = numeroPremierMvt;
                            break;
                    }
                }

                // The account is the one passed in, which during generation is the bank account.
                // The amounts copy the entry totals on the same sides.
                br.Value.MvtInfosBase.CompteId = compteId;
                br.Value.MvtInfosBase.MontantDebit = ecriInfosBase.MontantDebit;
                br.Value.MvtInfosBase.MontantCredit = ecriInfosBase.MontantCredit;
            }

            return br;
        }

        private static BusinessResult<Mouvement> RenseignerMvt(Guid dossierId, Guid exerciceId, Guid journalId, Guid periodeId, Guid ecritureId, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Common template for every generated movement. One new Guid serves as the movement id
            // and as the id of all four info parts, which keeps them linked.
            BusinessResult<Mouvement> br = new BusinessResult<Mouvement> {Value = new Mouvement()};
            br.Value.MvtInfosBase = new MvtInfosBase();
            br.Value.MvtInfosComplementaire = new MvtInfosComplementaire();
            br.Value.MvtInfosSaisie = new MvtInfosSaisie();
            br.Value.MvtInfosTVA = new MvtInfosTVA();

            br.Value.Id = Guid.NewGuid();

            br.Value.MvtInfosBase.Id = br.Value.Id;
            br.Value.MvtInfosComplementaire.Id = br.Value.Id;
            br.Value.MvtInfosSaisie.Id = br.Value.Id;
            br.Value.MvtInfosTVA.Id = br.Value.Id;

            br.Value.DossierId = dossierId;

            br.Value.ListeEcheanceMouvement = new List<EcheanceMouvement>();

            // The class of entry comes from the journal and stays at its default if the journal
            // cannot be loaded; errors are merged.
            BusinessResult<Journal> brTypeClasseEcriture = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            br.Merge(brTypeClasseEcriture);
            if (brTypeClasseEcriture.IsSuccess && brTypeClasseEcriture.Value != null)
            {
                br.Value.MvtInfosBase.ClasseEcriture = brTypeClasseEcriture.Value.ClasseEcriture;
            }

            br.Value.MvtInfosBase.EcritureId = ecritureId;
            br.Value.MvtInfosBase.ExerciceId = exerciceId;
            br.Value.MvtInfosBase.PeriodeId = periodeId;
            br.Value.MvtInfosBase.DatePiece = datePiece;

            // New movements start editable, unlocked and of classic provenance; callers override
            // these fields where needed, as the TVA movement builder does.
            br.Value.MvtInfosComplementaire.EstModifiable = true;
            br.Value.MvtInfosComplementaire.EstVerrouille = false;
            br.Value.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Classique;

            return br;
        }

        /// <summary>
        ///     Recupère les informations nécessaires à la génération des libellés
        /// </summary>
        /// <param name="ecritureUi"></param>
        /// <returns></returns>
        public static string GetOperationBancaireQualification(EcritureUI ecritureUi)
        {
            // The text comes from the first flag found, in the order RecoAuto3, RecoAuto2,
            // QualifCollaboratif, RecoAuto1. With no flag set, an operation without a libellé gets
            // the unqualified text and one with a libellé gets an empty string, as do null inputs.
            string result = "";
            if (ecritureUi != null && ecritureUi.InfosReleveBancaire != null)
            {
                if (ecritureUi.InfosReleveBancaire.RecoAuto3)
                {
                    result = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireEcritureUIRules.RecoAuto3", CultureInfo.CurrentUICulture);
                }
                else if (ecritureUi.InfosReleveBancaire.RecoAuto2)
                {
                    result = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireEcritureUIRules.RecoAuto2", CultureInfo.CurrentUICulture);
                }
                else if (ecritureUi.InfosReleveBancaire.QualifCollaboratif)
                {
                    result = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireEcritureUIRules.QualifCollaboratif", CultureInfo.CurrentUICulture);
                }
                else if (ecritureUi.InfosReleveBancaire.RecoAuto1)
                {
                    result = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireEcritureUIRules.RecoAuto1", CultureInfo.CurrentUICulture);
                }
                else if (String.IsNullOrEmpty(ecritureUi.Libelle))
                {
                    result = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireEcritureUIRules.NonQualifiee", CultureInfo.CurrentUICulture);
                }
            }

            return result;
        }


        /// <summary>
        /// Méthode déterminant si l'on est en mode présentation banque ou non.
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EstPresentationBanque(IFournisseurDonneesReleveBancaire fournisseur)
        {
            // True only when the statement parameters load and ask for the bank presentation of
            // debit and credit. A failed lookup gives false, with its errors merged.
            BusinessResult<bool> br = new BusinessResult<bool> {Value = false};
            BusinessResult<ParamSaisieReleveBancaire> brParam = fournisseur.DonnerParamReleveBancaire();
            br.Merge(brParam);
            if (brParam.IsSuccess && brParam.Value != null)
            {
                if (brParam.Value.AffichageMontants == PresentationMontantsDebitCredit.Banque)
                {
                    br.Value = true;
                }
            }
            return br;
        }

        /// <summary>
        /// Méthode contrôlant que la date de début est inférieure à la date de fin et que les deux dates sont dans le même exercice.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="fournisseur"></param>
        /// <returns>exercice de la date de début</returns>
        public static BusinessResult<Exercice> ControlerDates(Guid dossierId, DateTime dateDebut, DateTime dateFin, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Exercice> br = new BusinessResult<Exercice>();

            BusinessResult<bool> brDates = DateExerciceRules.ControlerDateDebutInfDateFin(dateDebut, dateFin);
            br.Merge(brDates);
            // The same-exercice check runs only when the start date comes before the end date. The
            // value returned is the exercice of the start date.
            if (br.IsSuccess && brDates.Value)
            {
                BusinessResult<Exercice> brExercice = ControlerDateDansMemeExercice(dossierId, dateDebut, dateFin, fournisseur);
                br.Merge(brExercice);
                br.Value = brExercice.Value;
            }

            return br;
        }

        /// <summary>
        /// Méthode contrôlant que les deux dates appartiennent au même exercice.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="fournisseur"></param>
        /// <returns>exercice de la date de début</returns>
        public static BusinessResult<Exercice> ControlerDateDansMemeExercice(Guid dossierId, DateTime dateDebut, DateTime dateFin, IFournisseurDonneesEcriture fournisseur)
        {
            FiltreExercice filtre = new FiltreExercice {DossierId = dossierId};
            BusinessResult<Exercice> br = new BusinessResult<Exercice>();

            BusinessResult<Exercice> brExerciceDebut = fournisseur.DonnerExerciceParDate(filtre, dateDebut);
            br.Merge(brExerciceDebut);
            // Both dates are looked up even if the first lookup fails, so all errors are
            // collected.
            BusinessResult<Exercice> brExerciceFin = fournisseur.DonnerExerciceParDate(filtre, dateFin);
            br.Merge(brExerciceFin);

            // The start exercice is returned even when an error is added. The error fires when
            // either date has no exercice or when the two exercices differ.
            br.Value = brExerciceDebut.Value;
            if (brExerciceDebut.IsSuccess && brExerciceFin.IsSuccess)
            {
                if (brExerciceDebut.Value == null || brExerciceFin.Value == null || !GuidHelper.IsEqual(brExerciceDebut.Value.Id, brExerciceFin.Value.Id))
                {
                    br.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, BusinessErrorResCompta.Common.DatesDansExerciceDifferent);
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode déterminant si l'opération doit passer en mode ventilé.
        /// </summary>
        /// <param name="representationEcriture"></param>
        /// <param name="representationMouvement"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static bool DoitPasserEnModeVentilee(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Split mode is required exactly when moving on to the next operation is not allowed.
            return !PassageOperationSuivanteAutorisee(representationEcriture, representationMouvement, fournisseur);
        }

        /// <summary>
        /// Méthode déterminant si le passage à l'opération suivante est autorisé.
        /// </summary>
        /// <param name="representationEcriture"></param>
        /// <param name="representationMouvement"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static bool PassageOperationSuivanteAutorisee(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IMvtInfosReleveBancaire infosReleveBancaire = representationMouvement.DonnerMvtInfosReleveBancaire();
            IMvtInfosBase infosBase = representationMouvement.DonnerMvtInfosBase();
            IMvtInfosTVA infosTVA = representationMouvement.DonnerMvtInfosTVA();

            // Each flag reads a possibly missing part. A null bank-statement info counts as no HT
            // amount, and a null TVA info counts as no TVA.
            bool estCompteRenseigne = !GuidHelper.IsNullOrEmpty(infosBase.CompteId);
            bool estMontantHTRenseigne = infosReleveBancaire != null && infosReleveBancaire.MontantHT.HasValue;
            bool estTVARenseignee = infosTVA != null && !GuidHelper.IsNullOrEmpty(infosTVA.TVAId);
            bool estMontantOuTVARenseigne = estMontantHTRenseigne || estTVARenseignee;
            bool estTVAAutoLiquidation = false;

            if (ecriture != null && estTVARenseignee)
            {
                // Auto-liquidation is checked only when a TVA code exists. A failed TVA lookup
                // leaves it false and adds no error to any result.
                BusinessResult<TVA> brTVA = fournisseur.DonnerTVA(ecriture.DossierId, infosTVA.TVAId.Value);
                if (brTVA.IsSuccess && brTVA.Value != null)
                {
                    estTVAAutoLiquidation = !GuidHelper.IsNullOrEmpty(brTVA.Value.TVAAutoLiquidationId);
                }
            }

            // Moving on is allowed when no account is set, when neither HT nor TVA is entered,
            // when only an auto-liquidation TVA is entered, or when an HT amount is entered and
            // the operation balances. Example: an account plus an HT amount on an unbalanced
            // operation fails every clause, so DoitPasserEnModeVentilee returns true.
            return !estCompteRenseigne
                   || !estMontantOuTVARenseigne
                   || !estMontantHTRenseigne && estTVAAutoLiquidation
                   || estMontantHTRenseigne && ReleveBancaireEcritureRules.EstOperationEquilibree(representationEcriture);
        }

        #region Méthodes pour obtenir le total complémentaire qui servira à la comparaison

        /// <summary>
        /// Méthode permettant d'ajouter le montant à totalDebit.
        /// </summary>
        /// <param name="totalDebit"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override decimal? EvaluationComplementaireTotalDebit(decimal? totalDebit, EcritureUI operation)
        {
            // Adds the operation's debit. If the operation's single line holds only an account,
            // its credit is added too, because that line will carry the opposite side. Example: an
            // operation with a credit of 100 and such a line adds 100 to the debit total on top of
            // its own debit.
            totalDebit = DecimalHelper.Add(totalDebit, operation.MontantDebit);
            return AjouterMontantPourEquilibrerTotal(operation, totalDebit, operation.MontantCredit);
        }

        /// <summary>
        /// Méthode permettant d'ajouter le montant à totalCredit.
        /// </summary>
        /// <param name="totalCredit"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override decimal? EvaluationComplementaireTotalCredit(decimal? totalCredit, EcritureUI operation)
        {
            // Mirror of the debit case: the operation's credit, plus its debit when the single
            // line holds only an account.
            totalCredit = DecimalHelper.Add(totalCredit, operation.MontantCredit);
            return AjouterMontantPourEquilibrerTotal(operation, totalCredit, operation.MontantDebit);
        }

        /// <summary>
        /// On ajoute à totalDebit/totalCredit le montant de l'opération si il n'a qu'une ligne et que cette ligne a un compte, sans TVA ni montant.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="total"></param>
        /// <param name="montantAAjouter"></param>
        /// <returns></returns>
        private static decimal? AjouterMontantPourEquilibrerTotal(EcritureUI operation, decimal? total, decimal? montantAAjouter)
        {
            // Applies only to a single line with an account, no TVA code and no amount on either
            // side. Any other shape, including no list, leaves the total unchanged.
            if (operation.ListeMouvement != null && operation.ListeMouvement.Count == 1)
            {
                MouvementUI mouvement = operation.ListeMouvement[0];
                if (!GuidHelper.IsNullOrEmpty(mouvement.CompteId) && GuidHelper.IsNullOrEmpty(mouvement.TVAId) && mouvement.MontantDebit == null && mouvement.MontantCredit == null)
                {
                    total = DecimalHelper.Add(total, montantAAjouter);
                }
            }
            return total;
        }

        #endregion Méthodes pour obtenir le total complémentaire qui servira à la comparaison

        /// <inheritdoc />
        public override BusinessResult MajSuiteChangementMontantTva(MouvementUI mouvementUI)
        {
            BusinessResult result = new BusinessResult();

            if (mouvementUI != null && mouvementUI.InfosReleveBancaire != null)
            {
                // Debit takes precedence over credit when both are set; with neither set,
                // MontantTVA becomes null.
                mouvementUI.InfosReleveBancaire.MontantTVA = mouvementUI.MontantTVADebit ?? mouvementUI.MontantTVACredit;
            }

            return result;
        }

        /// <inheritdoc />
        public override BusinessResult MajSuiteChangementMontantDebitCredit(MouvementUI mouvementUI)
        {
            BusinessResult result = new BusinessResult();

            if (mouvementUI != null && mouvementUI.InfosReleveBancaire != null)
            {
                // Same precedence for HT: debit first, then credit, else null.
                mouvementUI.InfosReleveBancaire.MontantHT = mouvementUI.MontantDebit ?? mouvementUI.MontantCredit;
            }

            return result;
        }

        private static void RafraichitMontantsInfoReleveBancaire(MouvementUI mouvementUI)
        {
            if (mouvementUI != null && mouvementUI.InfosReleveBancaire != null)
            {
                // Same copying as the two MajSuite methods, done in one pass for both HT and TVA;
                // called after the amount calculations so the bank-statement info follows them.
                mouvementUI.InfosReleveBancaire.MontantHT = mouvementUI.MontantDebit ?? mouvementUI.MontantCredit;
                mouvementUI.InfosReleveBancaire.MontantTVA = mouvementUI.MontantTVADebit ?? mouvementUI.MontantTVACredit;
            }
        }

        #endregion Méthodes

        #region Méthodes pour la consultation

        /// <summary>
        /// Méthode permettant de savoir si nous sommes dans le cas d'un modèle possédant une opération avec montant 0.
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="fournisseur"></param>
        public static BusinessResult<bool> CalculerSiEcritureGenereDepuisModeleAvecMontantZero(EcritureUI ecritureUI, IFournisseurDonneesEcriture fournisseur)
        {
            // Counts movements whose account lies outside the TVA, bank, cash and third-party
            // intervals, and is true when at least two such movements exist. The loop stops on an
            // error or once the count passes 1. If the interval list is empty or fails to load,
            // nothing is counted and the value is false.
            BusinessResult<bool> br = new BusinessResult<bool>();

            int nb = 0;
            BusinessResult<List<IntervalleCompte>> brExclus = ConstruireListeIntervalleCompteExclusPourDefinitionRecalcul(ecritureUI.DossierId, fournisseur);
            br.Merge(brExclus);
            if (br.IsSuccess && EnumerableHelper.IsNotNullOrEmpty(brExclus.Value))
            {
                foreach (MouvementUI mvtUI in ecritureUI.ListeMouvement)
                {
                    BusinessResult<bool> brResultat = EstMouvementACompterPourRecalculSelonModele(mvtUI, fournisseur, brExclus.Value);
                    br.Merge(brResultat);
                    if (br.IsSuccess && brResultat.Value)
                    {
                        nb++;
                    }
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                    if (nb > 1)
                    {
                        break;
                    }
                }
            }

            br.Value = nb > 1;

            return br;
        }
        private static BusinessResult<bool> EstMouvementACompterPourRecalculSelonModele(MouvementUI mouvementUI, IFournisseurDonneesEcriture fournisseur,
                                                                                            List<IntervalleCompte> listeIntervalleCompte)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(mouvementUI.DossierId, mouvementUI.ExerciceId, mouvementUI.CompteId, NiveauContenuCompte.Niveau_0_Id);
            br.Merge(brCompte);
            if (brCompte.IsSuccess && brCompte.Value != null && brCompte.Value.CompteInfosBase != null)
            {
                // The account is loaded at id level only. A failed or incomplete load leaves the
                // value false, so the movement is not counted.
                br.Value = !IntervalleRules.EstDansIntervalle(brCompte.Value.CompteInfosBase.Compte, listeIntervalleCompte);
            }
            return br;
        }

        private static BusinessResult<List<IntervalleCompte>> ConstruireListeIntervalleCompteExclusPourDefinitionRecalcul(Guid dossierId, IFournisseurDonneesEcriture fournisseur)
        {
            // The four interval codes below define the exclusions. On failure the empty list is
            // kept, not the partial one.
            BusinessResult<List<IntervalleCompte>> br = new BusinessResult<List<IntervalleCompte>>();
            br.Value = new List<IntervalleCompte>();

            List<short> listeIntervalleCode = new List<short>();
            listeIntervalleCode.Add(IntervalleRules.CodeInterv_24_CptesComptesTVA);
            listeIntervalleCode.Add(IntervalleRules.CodeInterv_27_ComptesDeBanque);
            listeIntervalleCode.Add(IntervalleRules.CodeInterv_28_ComptesDeCaisse);
            listeIntervalleCode.Add(IntervalleRules.CodeInterv_62_ComptesDeTiers);

            BusinessResult<List<IntervalleCompte>> brInterv = ChargerListeIntervalleCompteAPartirListeCodeIntervalle(dossierId, listeIntervalleCode, fournisseur);
            br.Merge(brInterv);
            if (br.IsSuccess)
            {
                br.Value = brInterv.Value;
            }
            return br;
        }

        private static BusinessResult<List<IntervalleCompte>> ChargerListeIntervalleCompteAPartirListeCodeIntervalle(Guid dossierId, List<short> listeCodeIntervalle,
                                                                                                                                IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<List<IntervalleCompte>> br = new BusinessResult<List<IntervalleCompte>>();
            br.Value = new List<IntervalleCompte>();
            // Intervals are loaded in order and the loop stops at the first failure, so the list
            // may hold only the intervals loaded before it.
            foreach (short codeInterv in listeCodeIntervalle)
            {
                BusinessResult<IntervalleCompte> brIntervalle = fournisseur.DonnerIntervalle(dossierId, codeInterv);
                br.Merge(brIntervalle);
                if (!br.IsSuccess)
                {
                    break;
                }
                br.Value.Add(brIntervalle.Value);
            }
            return br;
        }

        #endregion Methodes pour la consultation

        /// <inheritdoc />
        public override BusinessResult<RightType> DonnerDroitAffichageActiviteAnalytiqueInterne(Guid dossierId, Guid exerciceId, Guid compteId, Guid axeId, IRepresentationEcriture ecriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // The right becomes Update as soon as any movement already has allocations on this
            // axe, which keeps existing data editable. Otherwise the account must lie in interval
            // 11. Then, in mandatory or optional display mode the axe must be visible on the
            // account, and in any other mode the allocation must be mandatory on it. Any failure
            // along the way leaves None.
            BusinessResult<RightType> br = new BusinessResult<RightType> {Value = RightType.None};
            foreach (var mvt in ecriture.DonnerListeMouvement())
            {
                if (!EnumerableHelper.IsNullOrEmpty(mvt.DonnerListeAffectationAnalytique(axeId)))
                {
                    br.Value = RightType.Update;
                    break;
                }
            }

            if (br.Value != RightType.Update)
            {
                BusinessResult<ParamSaisieEcritures> brParam = fournisseur.DonnerParamEcriture();
                br.Merge(brParam);
                if (br.IsSuccess && brParam.Value != null)
                {
                    // The account is loaded with its analytic axes, which the visibility and
                    // mandatory-allocation checks below read.
                    BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Niveau_7_AxeAnalytique);
                    br.Merge(brCompte);
                    if (br.IsSuccess && brCompte.Value != null)
                    {
                        BusinessResult<bool> brCpteDansInterv = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique, fournisseur);
                        br.Merge(brCpteDansInterv);
                        if (brCpteDansInterv.IsSuccess && brCpteDansInterv.Value)
                        {
                            if (brParam.Value.AffichageActiviteAnalytique == ModePermanenceEcri.SaisieObligatoire || brParam.Value.AffichageActiviteAnalytique == ModePermanenceEcri.SaisieFacultative)
                            {
                                if (ParamSaisieAffectationRules.EstAxeVisibleSurCompte(axeId, brCompte.Value))
                                {
                                    br.Value = RightType.Update;
                                }
                            }
                            else if (ParamSaisieAffectationRules.EstAffectObligEnSaisie(axeId, brCompte.Value))
                            {
                                br.Value = RightType.Update;
                            }
                        }
                    }
                }
            }

            return br;
        }
    }
}
