/*
 * Builds one payment accounting entry (Ecriture) from a batch of due-date lines
 * (EcheanceMouvement) and the source movements they settle, following the supplier payment
 * preferences. CreationEcritureReglement drives the work. It first creates the entry header with
 * its date, fiscal year, journal, label and piece number. It then adds debit movements on the
 * tiers accounts, either one per due-date line or one per account when movements are grouped. It
 * finishes with a single credit movement on the counterpart account for the total debited. The
 * header step must run first: it sets ExerciceId, _classeEcriture and _ecritureReglement, which
 * every later step reads.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Instances hold a single generation run, because the entry under construction and the fiscal
    /// year found for it are kept in fields between steps.
    /// </summary>
    public class GenerationEcritureReglementRules
    {
        private readonly EcritureReglementParam _ecritureParam;
        private readonly CO_PrefRgltFrs _prefRgltFrs;
        /// <summary>
        /// Due-date lines to settle. Each one points to its source movement through MouvementId,
        /// and its MontantReglement is the amount debited for it.
        /// </summary>
        private readonly List<EcheanceMouvement> _listeEcheanceMvt;
        /// <summary>
        /// Source movements whose due dates are being paid. Several steps take the first element as
        /// representative of the batch for labels and piece numbers, so this list is expected to be
        /// non-empty.
        /// </summary>
        private readonly List<Mouvement> _listeMouvement;
        private readonly IFournisseurDonneesEcriture _fournisseurDonnees;
        private readonly EcritureRulesManager _managerEcriture;
        /// <summary>
        /// Copied onto the entry header unless it equals Guid.Empty; a null value is still copied
        /// because only Guid.Empty is excluded.
        /// </summary>
        private Guid? _modeReglementId;
        /// <summary>
        /// Entry under construction. It stays null until GenererEnteteEcritureReglement obtains it
        /// from InitialiserEcriture, and every movement step adds to it.
        /// </summary>
        private Ecriture _ecritureReglement;
        /// <summary>
        /// Class taken from the journal in the header step and stamped on every generated movement.
        /// </summary>
        private ClasseEcriture _classeEcriture;
        private readonly TypeGenerationEcriRglt _typeGenerationEcriture;
        private readonly ReglementTiersLot _lotReglement;
        /// <summary>
        /// Account range checked only when the promissory-note preference is on, to decide whether
        /// the counterpart movement gets its own due-date line.
        /// </summary>
        private readonly IntervalleCompte _intervalleCpte139;

        /// <summary>
        /// Fiscal year found from the piece date. Every account lookup made after the header step
        /// uses it.
        /// </summary>
        internal Guid ExerciceId { get; set; }

        public GenerationEcritureReglementRules(EcritureReglementParam ecritureReglementParam, CO_PrefRgltFrs prefRgltFrs,
            List<EcheanceMouvement> listeEcheanceMvt, List<Mouvement> listeMvt, IFournisseurDonneesEcriture fournisseur,
            EcritureRulesManager managerEcriture, Guid? modeReglementId, TypeGenerationEcriRglt typeGenerationEcri,
            ReglementTiersLot lotReglement, IntervalleCompte intervalleCpte139)
        {
            _ecritureParam = ecritureReglementParam;
            _prefRgltFrs = prefRgltFrs;
            _listeEcheanceMvt = listeEcheanceMvt;
            _listeMouvement = listeMvt;
            _fournisseurDonnees = fournisseur;
            _managerEcriture = managerEcriture;
            _modeReglementId = modeReglementId;
            _typeGenerationEcriture = typeGenerationEcri;
            _lotReglement = lotReglement;
            _intervalleCpte139 = intervalleCpte139;

            // The entry is created later by CreationEcritureReglement, not here, so building the
            // object does no data access.
            _ecritureReglement = null;
        }

        /// <summary>
        /// Returns the finished entry only when every step succeeded. On failure the returned
        /// result carries the merged errors and no value.
        /// </summary>
        public BusinessResult<Ecriture> CreationEcritureReglement()
        {
            var resultat = new BusinessResult<Ecriture>();

            // Génération de l'écriture.
            var result1 = GenererEnteteEcritureReglement();
            resultat.Merge(result1);
            // Without a header there is no entry or fiscal year to attach movements to, so
            // generation stops here.
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            // Générer les mouvements.
            if (_prefRgltFrs.GlobaliserMvtFrs.Value)
            {
                // Sorting by account puts all movements of one account next to each other. This
                // lets a single pass detect the end of each group by a change of CompteId.
                var listeMvtOrder = _listeMouvement.OrderBy(mvt => mvt.MvtInfosBase.CompteId).ToList();
                var newListeEcheanceMvt = new List<EcheanceMouvement>();
                var totalCumul = 0.0m;
                // Guid.Empty marks "no group open yet", so the first account change opens a group
                // without emitting anything.
                var compteId = Guid.Empty;

                foreach (var mvt in listeMvtOrder)
                {
                    if (!Equals(compteId, mvt.MvtInfosBase.CompteId))
                    {
                        // A different account closes the previous group. Its total and due-date
                        // lines are emitted as one movement, then both accumulators are reset for
                        // the new account.
                        if (!Equals(compteId, Guid.Empty))
                        {
                            var result3 = GenererMouvementCumulTiersEcritureReglement(compteId, totalCumul, newListeEcheanceMvt);
                            resultat.Merge(result3);

                            newListeEcheanceMvt.Clear();
                            totalCumul = 0;
                        }

                        compteId = mvt.MvtInfosBase.CompteId;
                    }

                    // Collects the due-date lines of this movement. For example, movements on
                    // account A with due dates of 100 and 50, then account B with 30, produce
                    // debits of 150 on A and 30 on B.
                    var listEcheance = _listeEcheanceMvt.FindAll((x => Lanlavik.GuidHelper.IsEqual(x.MouvementId, mvt.Id))).ToList();

                    foreach (var echeance in listEcheance)
                    {
                        totalCumul += echeance.MontantReglement.Value;
                        newListeEcheanceMvt.Add(echeance);
                    }
                }

                // The last group has no following account change to close it, so it is emitted
                // after the loop. The check skips this when the movement list was empty.
                if (!Equals(compteId, Guid.Empty))
                {
                    var result3 = GenererMouvementCumulTiersEcritureReglement(compteId, totalCumul, newListeEcheanceMvt);
                    resultat.Merge(result3);
                }
            }
            else
            {
                // Detailed mode: one debit per due-date line, on the account of the source
                // movement that line belongs to.
                foreach (var echeance in _listeEcheanceMvt)
                {
                    // After the first failure the remaining due-date lines are skipped, although
                    // the loop still runs to the end.
                    if (resultat.IsSuccess)
                    {
                        var mvt = _listeMouvement.Find(x => Lanlavik.GuidHelper.IsEqual(x.Id, echeance.MouvementId));

                        var result2 = GenererMouvementEcheanceTiersEcritureReglement(echeance, mvt);
                        resultat.Merge(result2);
                    }
                }
            }

            if (resultat.IsSuccess)
            {
                // The counterpart is built last because its amount is the sum of the debits added
                // above, for example 150 + 30 = 180 credited.
                var result3 = GenererMouvementContrepartieEcritureReglement();
                resultat.Merge(result3);
            }

            if (resultat.IsSuccess)
            {
                resultat.Value = _ecritureReglement;
            }

            return resultat;
        }

        /// <summary>
        /// Chains date, fiscal year, journal and entry creation in that order, because each lookup
        /// needs the result of the previous one. It then fills the header fields.
        /// </summary>
        private BusinessResult GenererEnteteEcritureReglement()
        {
            var resultat = new BusinessResult();

            var datePiece = DonnerDateEcriture();
            resultat.Merge(datePiece);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            // Recherche de l'exercice correspondant à la date.
            var result2 = _fournisseurDonnees.DonnerExerciceParDate(_ecritureParam.DossierId, datePiece.Value);
            resultat.Merge(result2);
            // The non-short-circuit & evaluates both sides. A successful lookup that finds no
            // fiscal year for the date is handled by the else branch as a data error.
            if (resultat.IsSuccess & (result2.Value != null))
            {
                // Set before the label and piece number are computed, because DonneLibelleEcriture
                // looks up an account within this fiscal year.
                this.ExerciceId = result2.Value.Id;

                // Recherche du journal.
                var result3 = _fournisseurDonnees.DonnerJournal(_ecritureParam.DossierId, this.ExerciceId, _ecritureParam.JournalId);
                resultat.Merge(result3);
                if (resultat.IsSuccess)
                {
                    _classeEcriture = result3.Value.ClasseEcriture;

                    // Créer l'enregistrement de l'écriture.
                    var result4 = _managerEcriture.InitialiserEcriture(_fournisseurDonnees, _ecritureParam.DossierId, this.ExerciceId, _ecritureParam.JournalId, datePiece.Value, _ecritureParam.CodeCollaborateur, ProvenanceEcriture.ReglementTiers);
                    resultat.Merge(result4);
                    if (resultat.IsSuccess)
                    {
                        _ecritureReglement = result4.Value;

                        // Whether users may edit the generated entry afterwards comes straight
                        // from the preferences.
                        _ecritureReglement.EcritureInfosComplementaire.EstModifiable = _prefRgltFrs.EcriModifiable.Value;
                        // Libellé
                        var libelleResult = DonneLibelleEcriture();
                        resultat.Merge(libelleResult);
                        if (resultat.IsSuccess)
                        {
                            _ecritureReglement.EcritureInfosBase.Libelle = libelleResult.Value;
                        }

                        // N° Pièce
                        var noPiencereResult = DonnerNumeroPiece();
                        resultat.Merge(noPiencereResult);
                        if (resultat.IsSuccess)
                        {
                            _ecritureReglement.EcritureInfosBase.NoPiece = noPiencereResult.Value;
                        }

                        _ecritureReglement.EcritureInfosBase.CompteContrepartieId = _ecritureParam.CompteContrepartieId;
                        _ecritureReglement.EcritureInfosSaisie.TypeDocument = TypeDocument.ModeReglement;

                        if (!Equals(_modeReglementId, Guid.Empty))
                        {
                            _ecritureReglement.EcritureInfosSaisie.ModeReglementId = _modeReglementId;
                        }
                    }
                }
            }
            else if (resultat.IsSuccess && (result2.Value == null))
            {
                // No fiscal year covers the computed piece date, so the error reports that date.
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.ErreurSupprEcriModuleExerciceNonValide", new object[] { datePiece.Value });
            }

            return resultat;
        }

        /// <summary>
        /// Debits the source movement's account for the amount settled on one due date. The label
        /// carries no account name (estMvtReglement is false), and the number is either the payment
        /// number or the source piece number.
        /// </summary>
        private BusinessResult GenererMouvementEcheanceTiersEcritureReglement(EcheanceMouvement echeance, Mouvement mouvement)
        {
            var resultat = new BusinessResult();

            var result2 = _managerEcriture.InitialiserMouvement(_ecritureReglement, _fournisseurDonnees, mouvement.MvtInfosBase.CompteId, echeance.MontantReglement.Value, SensMontant.Debit, false);
            resultat.Merge(result2);
            if (resultat.IsSuccess)
            {
                var newMvt = result2.Value;
                newMvt.MvtInfosBase.ClasseEcriture = _classeEcriture;

                // Libellé
                var result4 = DonnerLibelleMvtParEcheance(mouvement.MvtInfosBase.CompteId, mouvement.MvtInfosSaisie.Libelle, false);
                resultat.Merge(result4);
                if (resultat.IsSuccess)
                {
                    newMvt.MvtInfosSaisie.Libelle = result4.Value;
                    newMvt.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Reglement;

                    // N° Pièce
                    if (_prefRgltFrs.NoRgltDansNo.Value)
                    {
                        // With this preference the payment number of the due date replaces the
                        // source piece number on the line.
                        newMvt.MvtInfosSaisie.Numero = echeance.NumeroReglement;
                    }
                    else
                    {
                        newMvt.MvtInfosSaisie.Numero = mouvement.MvtInfosBase.NoPiece;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Debits one tiers account for the cumulated amount of its due dates, labelled with the
        /// account's fiscal-year label when the account is found.
        /// </summary>
        private BusinessResult GenererMouvementCumulTiersEcritureReglement(Guid compteTiersId, decimal montant, List<EcheanceMouvement> listeEcheance)
        {
            var resultat = new BusinessResult();

            var result3 = _managerEcriture.InitialiserMouvement(_ecritureReglement, _fournisseurDonnees, compteTiersId, montant, SensMontant.Debit, false);
            resultat.Merge(result3);
            if (resultat.IsSuccess)
            {
                var newMvt = result3.Value;
                newMvt.MvtInfosBase.ClasseEcriture = _classeEcriture;

                var result1 = _fournisseurDonnees.DonnerCompte(_ecritureParam.DossierId, this.ExerciceId, compteTiersId, NiveauContenuCompte.Exercice);
                resultat.Merge(result1);
                if (resultat.IsSuccess && result1.Value != null)
                {
                    newMvt.MvtInfosSaisie.Libelle = result1.Value.CompteInfosExercice.Libelle;
                }

                newMvt.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Reglement;

                // A single number is set only when the payment number is wanted and one payment is
                // generated per supplier, or when only one due date is involved. It is taken from
                // the earliest-dated due date; otherwise Numero keeps what InitialiserMouvement
                // gave it.
                if ((_prefRgltFrs.NoRgltDansNo.Value && _prefRgltFrs.GenererUnRgltParFrs.Value)
                    || (listeEcheance.Count == 1))
                {
                    newMvt.MvtInfosSaisie.Numero = listeEcheance.OrderBy((ech) => ech.DateEcheance).First().NumeroReglement;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Credits the counterpart account for the total of all debits already in the entry. It
        /// also attaches a due date when the counterpart is a promissory-note account.
        /// </summary>
        private BusinessResult GenererMouvementContrepartieEcritureReglement()
        {
            var resultat = new BusinessResult();

            // On calcule le montant à affecté à la contrepartie avec les mouvements.
            var montant = 0.0m;
            foreach (var mvtNew in _ecritureReglement.ListeMouvement)
            {
                // Missing debit amounts count as zero, so credit-only or empty movements do not
                // stop the sum.
                montant += mvtNew.MvtInfosBase.MontantDebit.GetValueOrDefault();
            }

            // Recherche du libellé contrepartie.
            var compteTiersId = Guid.Empty;
            // Only per-account generation names the tiers account in the counterpart label. It
            // uses the first generated movement, because each entry then concerns a single
            // account.
            if (_typeGenerationEcriture == TypeGenerationEcriRglt.ParCompte)
            {
                compteTiersId = _ecritureReglement.ListeMouvement[0].MvtInfosBase.CompteId;
            }

            var libelleMvtOrigine = string.Empty;
            // Per-due-date generation instead reuses the label of the first source movement.
            if (_typeGenerationEcriture == TypeGenerationEcriRglt.ParEcheance)
            {
                libelleMvtOrigine = _listeMouvement[0].MvtInfosSaisie.Libelle;
            }

            var result2 = _managerEcriture.InitialiserMouvement(_ecritureReglement, _fournisseurDonnees, _ecritureParam.CompteContrepartieId, montant, SensMontant.Credit, false);
            resultat.Merge(result2);
            if (resultat.IsSuccess)
            {
                var mvtNew = result2.Value;
                mvtNew.MvtInfosBase.ClasseEcriture = _classeEcriture;

                var result4 = DonnerLibelleMvtContrepartie(compteTiersId, libelleMvtOrigine);
                resultat.Merge(result4);
                if (resultat.IsSuccess)
                {
                    mvtNew.MvtInfosSaisie.Libelle = result4.Value;
                }

                mvtNew.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Reglement;

                // Definition d'échéance si le parametre billet ordre est vrai
                if (_prefRgltFrs.BilletOrdre403.Value)
                {
                    var result5 = _fournisseurDonnees.DonnerCompte(_ecritureParam.DossierId, this.ExerciceId, _ecritureParam.CompteContrepartieId, NiveauContenuCompte.Base);
                    resultat.Merge(result5);
                    // If the range is not supplied, no due-date line is added, even when the
                    // preference is on.
                    if (resultat.IsSuccess && _intervalleCpte139 != null && IntervalleRules.EstDansIntervalle(result5.Value, _intervalleCpte139))
                    {
                        var echeance = new EcheanceMouvement();

                        echeance.DateEcheance = DateTime.Now;
                        echeance.DossierId = _ecritureParam.DossierId;
                        echeance.ExerciceId = this.ExerciceId;
                        echeance.Id = Guid.NewGuid();
                        echeance.Montant = montant;
                        echeance.MouvementId = mvtNew.Id;
                        echeance.Ordre = 1;
                        echeance.StatutReglement = StatutReglementEcheance.NonReglee;
                        echeance.Taux = 100.00m;

                        mvtNew.ListeEcheanceMouvement.Add(echeance);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Builds the counterpart label according to the generation type. Globale gives
        /// "abbrev-&lt;payment word&gt;" or just the payment word. ParCompte gives "&lt;account
        /// label&gt;-abbrev-&lt;payment word&gt;", which starts with "-" when the account is not
        /// found. ParEcheance delegates to DonnerLibelleMvtParEcheance. Only the ParEcheance path
        /// truncates to 30 characters.
        /// </summary>
        public BusinessResult<string> DonnerLibelleMvtContrepartie(Guid compteTiersId, string libelleMvtOrigine)
        {
            var resultat = new BusinessResult<string>();

            var libelle = string.Empty;
            switch (_typeGenerationEcriture)
            {
                case TypeGenerationEcriRglt.Globale:
                    if (_prefRgltFrs.TypeRgltDansLibMvt.Value)
                    {
                        libelle = DonnerLibelleTypeReglementAbrege(_lotReglement.TypeReglement) + "-";
                    }

                    libelle += ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.Reglement");
                    break;

                // For example, an account labelled "Achats" with abbreviation "AB" gives
                // "Achats-AB-" followed by the resource text.
                case TypeGenerationEcriRglt.ParCompte:
                    var result = _fournisseurDonnees.DonnerCompte(_ecritureParam.DossierId, this.ExerciceId, compteTiersId, NiveauContenuCompte.Exercice);
                    resultat.Merge(result);
                    if (resultat.IsSuccess && result.Value != null)
                    {
                        libelle = result.Value.CompteInfosExercice.Libelle;
                    }

                    if (_prefRgltFrs.TypeRgltDansLibMvt.Value)
                    {
                        libelle = libelle + "-" + DonnerLibelleTypeReglementAbrege(_lotReglement.TypeReglement);
                    }

                    libelle = libelle + "-" + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.Reglement");
                    break;

                case TypeGenerationEcriRglt.ParEcheance:
                    var result1 = DonnerLibelleMvtParEcheance(_ecritureParam.CompteContrepartieId, libelleMvtOrigine, true);
                    resultat.Merge(result1);
                    if (resultat.IsSuccess)
                    {
                        libelle = result1.Value;
                    }
                    break;
            }

            resultat.Value = libelle;

            return resultat;
        }

        /// <summary>
        /// Joins up to three optional parts with "-", skipping empty ones. The parts are the
        /// account label (only for the counterpart, when LibCptDansLibMvt is set), the payment-type
        /// abbreviation, and the source movement label.
        /// </summary>
        public BusinessResult<string> DonnerLibelleMvtParEcheance(Guid compteId, string libelleMvtOrigine, bool estMvtReglement)
        {
            var resultat = new BusinessResult<string>();
            var libelle = string.Empty;

            if (estMvtReglement)
            {
                if (_prefRgltFrs.LibCptDansLibMvt.Value)
                {
                    var result = _fournisseurDonnees.DonnerCompte(_ecritureParam.DossierId, this.ExerciceId, compteId, NiveauContenuCompte.Exercice);
                    resultat.Merge(result);
                    if (resultat.IsSuccess && result.Value != null)
                    {
                        libelle = result.Value.CompteInfosExercice.Libelle;
                    }
                }
            }

            if (_prefRgltFrs.TypeRgltDansLibMvt.Value)
            {
                if ((libelle).IsNullOrEmpty())
                {
                    libelle = DonnerLibelleTypeReglementAbrege(_lotReglement.TypeReglement);
                }
                else
                {
                    libelle = libelle + "-" + DonnerLibelleTypeReglementAbrege(_lotReglement.TypeReglement);
                }
            }

            // For example, "Banque", "AB" and "Facture 12" give "Banque-AB-Facture 12". Without
            // the account part the same inputs give "AB-Facture 12".
            if (!libelleMvtOrigine.IsNullOrEmpty())
            {
                if (libelle.IsNullOrEmpty())
                {
                    libelle = libelleMvtOrigine;
                }
                else
                {
                    libelle = libelle + "-" + libelleMvtOrigine;
                }
            }

            // The label is capped at 30 characters by keeping only its first 30.
            if (libelle.Length > 30)
            {
                libelle = libelle.Substring(0, 30);
            }

            resultat.Value = libelle;
            return resultat;
        }

        /// <summary>
        /// Short text for the payment type, shared with the editions code so labels match printed
        /// documents.
        /// </summary>
        public static string DonnerLibelleTypeReglementAbrege(Lanlavik.CFGIP.General.Reglements.TypeReglement typeReglement)
        {
            return EditionRules.ObtientLibelleAbregeTypeReglement(typeReglement);
        }

        /// <summary>
        /// Chooses the entry piece number. A combined entry (one entry, or grouped movements)
        /// always takes the next number after the last one used. Otherwise the configured mode
        /// chooses between the next number, the first source movement's piece number and the first
        /// due date's payment number. An unknown mode leaves the number empty.
        /// </summary>
        public BusinessResult<string> DonnerNumeroPiece()
        {
            var resultat = new BusinessResult<string>();
            var numeroPiece = string.Empty;

            // Si on génère une écriture de règlement.
            if (_prefRgltFrs.GenererUneEcriRglt.GetValueOrDefault() || _prefRgltFrs.GlobaliserMvtFrs.GetValueOrDefault())
            {
                var noManager = new Compta.ComptaGenerale.ComptaGenerale.Ecritures.NumeroPiece(_ecritureParam.DernierNumeroPieceUtilise);
                numeroPiece = noManager.IncrementerAutoNoPiece();
            }
            else
            {
                if (_prefRgltFrs.ModeGenererNoPiece != null)
                {
                    switch (_prefRgltFrs.ModeGenererNoPiece.Value)
                    {
                        case ModeGenererNoPiece.ApartirDernierUtilise:
                            var noManager = new Ecritures.NumeroPiece(_ecritureParam.DernierNumeroPieceUtilise);
                            numeroPiece = noManager.IncrementerAutoNoPiece();
                            break;

                        case ModeGenererNoPiece.ApartirNumeroMvt:
                            numeroPiece = _listeMouvement[0].MvtInfosBase.NoPiece;
                            break;

                        case ModeGenererNoPiece.ApartirNumeroEcheance:
                            numeroPiece = _listeEcheanceMvt[0].NumeroReglement;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // Without a numbering mode no number can be chosen, so a mandatory-data error
                    // names the missing preference. The empty string is still returned as the
                    // value.
                    resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefRgltFournIncomplet",
                        new object[] { ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefNoPiece") });
                }
            }

            resultat.Value = numeroPiece;

            return resultat;
        }

        /// <summary>
        /// Globale entries use the label typed in the parameters. Other types use the label of the
        /// first source movement's account, read through the fiscal year found in the header step.
        /// </summary>
        private BusinessResult<string> DonneLibelleEcriture()
        {
            var resultat = new BusinessResult<string>();

            if (_typeGenerationEcriture == TypeGenerationEcriRglt.Globale)
            {
                resultat.Value = _ecritureParam.LibelleEcriture;
            }
            else
            {
                var result = _fournisseurDonnees.DonnerCompte(_ecritureParam.DossierId, this.ExerciceId, _listeMouvement[0].MvtInfosBase.CompteId, NiveauContenuCompte.Base);
                resultat.Merge(result);
                if (resultat.IsSuccess)
                {
                    resultat.Value = result.Value.CompteInfosExercice.Libelle;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Per-account and per-due-date generation take the date from the configured mode. Every
        /// other type uses the entry date from the parameters. The time of day is always dropped.
        /// </summary>
        public BusinessResult<DateTime> DonnerDateEcriture()
        {
            var resultat = new BusinessResult<DateTime>();
            DateTime? datePiece = null;

            if ((_typeGenerationEcriture == TypeGenerationEcriRglt.ParCompte)
                || (_typeGenerationEcriture == TypeGenerationEcriRglt.ParEcheance))
            {
                if (_prefRgltFrs.ModeGenererDtPiece != null)
                {
                    switch (_prefRgltFrs.ModeGenererDtPiece.Value)
                    {
                        case ModeGenererDtPiece.ApartirDerniereEcheance:
                            // Sorting ascending and taking the last element picks the latest due
                            // date of the batch.
                            datePiece = _listeEcheanceMvt.OrderBy((ech) => ech.DateEcheance).Last().DateEcheance.Value;
                            break;

                        case ModeGenererDtPiece.DateDuJour:
                            datePiece = DateTime.Now;
                            break;

                        case ModeGenererDtPiece.DateLot:
                            datePiece = _lotReglement.DateGeneration;
                            break;

                        case ModeGenererDtPiece.DateEcriture:
                            datePiece = _ecritureParam.DateEcriture;
                            break;
                    }
                }
                else
                {
                    // This error also leaves datePiece null, so the check below adds a second
                    // error about the missing piece date.
                    resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefRgltFournIncomplet",
                        new object[] { ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefDatePiece") });
                }
            }
            else
            {
                datePiece = _ecritureParam.DateEcriture;
            }

            // A mode that matched no case, or a null source date, leaves datePiece null and ends
            // in the missing-date error. For example, a lot generated at 14:30 on a given day
            // yields that day at midnight.
            if (resultat.IsSuccess & (datePiece != null))
            {
                resultat.Value = datePiece.Value.Date;
            }
            else
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.GenEcriDatePieceAbs");
            }

            return resultat;
        }
    }
}
