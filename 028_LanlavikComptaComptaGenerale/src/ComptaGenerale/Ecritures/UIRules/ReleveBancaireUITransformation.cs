/*
 * Converts bank statement operations, each carrying its lines (MouvementReleve), into editable
 * entries (EcritureUI with MouvementUI lines) and back again. The public list methods loop over
 * the single-operation converters, and each of those hands its line list to a private list
 * converter, which in turn calls a per-line converter. The forward direction takes the exercise id
 * as a parameter, because the operation does not carry it, and takes the supplier so it can fetch
 * the analytic axes and group each line's analytic assignments by axis. The reverse direction
 * flattens those groups back into one list. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Transformation d'écritures UI en opérations de relevé bancaire.
    /// </summary>
    public static class ReleveBancaireUITransformation
    {
        #region Methodes statiques Publics

        /// <summary>
        /// Convertit une liste d'OperationReleveBancaire en EcritureUI.
        /// </summary>
        /// <param name="listeOperation">Liste d'OperationReleveBancaire à convertir.</param>
        /// <param name="idExercice">Id de l'exercice en cours.</param>
        /// <param name="fournisseur">Fournisseur des éléments de saisie d'écriture.</param>
        /// <returns>Renvoie la liste d'écritures UI équivalente à listeOperation.</returns>
        public static List<EcritureUI> ListeOperationReleveBancaireVersEcritureUI(List<OperationReleveBancaire> listeOperation, Guid idExercice, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // The result stays null when the input list is null, so callers see null rather than
            // an empty list; an empty input gives an empty list.
            List<EcritureUI> listeEcritureUI = null;

            if (listeOperation != null)
            {
                listeEcritureUI = new List<EcritureUI>();

                foreach (OperationReleveBancaire operation in listeOperation)
                {
                    // Operations are converted one by one in input order. For every line that has
                    // analytic assignments, the supplier is queried again for the axes.
                    listeEcritureUI.Add(OperationReleveBancaireVersEcritureUI(operation, idExercice, fournisseur));
                }
            }

            return listeEcritureUI;
        }

        /// <summary>
        /// Convertit une liste d'EcritureUI en OperationReleveBancaire.
        /// </summary>
        /// <param name="listeEcritureUi">Liste d'EcritureUI à convertir.</param>
        /// <returns>Renvoie la liste d'opérations de relevé bancaire équivalente à listeEcritureUi.</returns>
        public static List<OperationReleveBancaire> ListeEcritureUIVersOperationReleveBancaire(IEnumerable<EcritureUI> listeEcritureUi)
        {
            // Same convention as the forward list: a null input returns null and an empty input
            // returns an empty list.
            List<OperationReleveBancaire> listeOperation = null;

            if (listeEcritureUi != null)
            {
                listeOperation = new List<OperationReleveBancaire>();
                foreach (EcritureUI ecritureUI in listeEcritureUi)
                {
                    listeOperation.Add(EcritureUIVersOperationReleveBancaire(ecritureUI));
                }
            }

            return listeOperation;
        }

        /// <summary>
        /// Convertit une OperationReleveBancaire en EcritureUI.
        /// </summary>
        /// <param name="operation">l'OperationReleveBancaire à convertir.</param>
        /// <param name="idExercice">Id de l'exercice en cours.</param>
        /// <param name="fournisseur">Fournisseur des éléments de saisie d'écriture.</param>
        /// <returns>Renvoie l'écriture UI équivalente à operation.</returns>
        public static EcritureUI OperationReleveBancaireVersEcritureUI(OperationReleveBancaire operation, Guid idExercice, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // A new entry is built each time; the operation's own objects are reused only where
            // noted below.
            EcritureUI ecritureUI = new EcritureUI();
            ecritureUI.Id = operation.Id;
            ecritureUI.CodeOperation = operation.CodeOperation;
            ecritureUI.NumeroOperation = operation.NumeroOperation;
            ecritureUI.DossierId = operation.DossierId;
            // The exercise comes from the parameter, not from the operation.
            ecritureUI.ExerciceId = idExercice;
            ecritureUI.DatePiece = operation.DateOperation;
            ecritureUI.NoPiece = operation.NumeroPiece;
            ecritureUI.CompteContrepartieId = operation.CptContrepartieId;
            ecritureUI.Libelle = operation.LibelleEntete;
            ecritureUI.DateFacture = operation.DateFacture;
            ecritureUI.MontantDebit = operation.MontantDebit;
            ecritureUI.MontantCredit = operation.MontantCredit;
            ecritureUI.NbDecimalMontant = operation.NbDecimalMontant;
            ecritureUI.DeviseId = operation.DeviseId;
            // Every converted operation is marked editable, whatever its Etat.
            ecritureUI.EstModifiable = true;
            ecritureUI.InfosReleveBancaire = new EcriUiInfosReleveBancaire();
            ecritureUI.InfosReleveBancaire.ReleveBancaireId = operation.ReleveBancaireId;
            ecritureUI.InfosReleveBancaire.TypeOperationBancaireCode = operation.TypeOperationBancaireCode;
            ecritureUI.InfosReleveBancaire.DateValeur = operation.DateValeur;
            ecritureUI.InfosReleveBancaire.EstReconnuAuto = operation.EstReconnueAuto;
            ecritureUI.InfosReleveBancaire.Etat = operation.Etat;
            ecritureUI.InfosReleveBancaire.DateDerniereQualification = operation.DateDerniereQualification;
            ecritureUI.InfosReleveBancaire.DateDispoClientEquipe = operation.DateDispoClientEquipe;
            ecritureUI.InfosReleveBancaire.DateDispoCollaboratif = operation.DateDispoCollaboratif;
            ecritureUI.InfosReleveBancaire.DateDispoComptable = operation.DateDispoComptable;
            ecritureUI.InfosReleveBancaire.DateEnvoyee = operation.DateEnvoyee;
            // The List constructor copies the references into a new list but shares the label
            // objects with the operation. It throws if ListeLibelle is null, so the operation must
            // always carry a label list.
            ecritureUI.InfosReleveBancaire.LibellesComplementaires = new List<LibelleReleveBancaire>(operation.ListeLibelle);
            ecritureUI.InfosReleveBancaire.Ordre = operation.Ordre;
            ecritureUI.InfosReleveBancaire.IdentifiantOperation = operation.Identifiant;

            List<MouvementUI> listeMouvementUI;
            // With no line list, the entry gets an empty list and EstVentilee keeps its default.
            // Otherwise EstVentilee is true only for more than one line: two lines give true, one
            // line gives false.
            if (operation.ListeMouvement != null)
            {
                listeMouvementUI = ListeMouvementReleveVersMouvementUI(operation.ListeMouvement, idExercice, fournisseur);
                ecritureUI.InfosReleveBancaire.EstVentilee = operation.ListeMouvement.Count > 1;
            }
            else
            {
                listeMouvementUI = new List<MouvementUI>();
            }

            ecritureUI.ListeMouvement = listeMouvementUI;
            // When the operation has no comment object, Commentaire is left unset on the entry.
            if (operation.OperationReleveBancaireCommentaire != null)
            {
                ecritureUI.Commentaire = operation.OperationReleveBancaireCommentaire.Commentaire;
            }

            ecritureUI.InfosReleveBancaire.LibelleCategorieId = operation.LibelleCategorieId;
            ecritureUI.InfosReleveBancaire.RecoAuto1 = operation.RecoAuto1;
            ecritureUI.InfosReleveBancaire.RecoAuto2 = operation.RecoAuto2;
            ecritureUI.InfosReleveBancaire.RecoAuto3 = operation.RecoAuto3;
            ecritureUI.InfosReleveBancaire.QualifCollaboratif = operation.QualifCollaboratif;

            return ecritureUI;
        }

        /// <summary>
        /// Convertit une écriture UI en opération de relevé bancaire.
        /// </summary>
        /// <param name="ecritureUi">l'écriture UI à convertir.</param>
        /// <returns>Renvoie l'opération de relevé bancaire équivalente à ecritureUi.</returns>
        public static OperationReleveBancaire EcritureUIVersOperationReleveBancaire(EcritureUI ecritureUi)
        {
            // This is the reverse of OperationReleveBancaireVersEcritureUI, except that here the
            // labels and the comment are always rebuilt as new objects.
            OperationReleveBancaire operation = new OperationReleveBancaire();
            operation.Id = ecritureUi.Id;
            operation.DossierId = ecritureUi.DossierId;
            // A missing piece date falls back to the current local date and time, so the operation
            // always gets a date.
            operation.DateOperation = ecritureUi.DatePiece ?? DateTime.Now;
            operation.NumeroPiece = ecritureUi.NoPiece;
            operation.CodeOperation = ecritureUi.CodeOperation;
            operation.NumeroOperation = ecritureUi.NumeroOperation;
            operation.CptContrepartieId = ecritureUi.CompteContrepartieId;
            operation.LibelleEntete = ecritureUi.Libelle;
            operation.DateFacture = ecritureUi.DateFacture;
            operation.MontantDebit = ecritureUi.MontantDebit;
            operation.MontantCredit = ecritureUi.MontantCredit;
            operation.NbDecimalMontant = ecritureUi.NbDecimalMontant;
            operation.DeviseId = ecritureUi.DeviseId;
            // ListeLibelle is always a new list, so it is empty rather than null when the entry
            // has no extra labels.
            operation.ListeLibelle = new List<LibelleReleveBancaire>();
            if (ecritureUi.InfosReleveBancaire != null && ecritureUi.InfosReleveBancaire.LibellesComplementaires != null && ecritureUi.InfosReleveBancaire.LibellesComplementaires.Count != 0)
            {
                // Labels are copied in ascending Ordre, so Ordre values 3, 1, 2 are stored as 1,
                // 2, 3. Each label is cloned field by field, so the operation shares no label
                // instance with the entry.
                foreach (LibelleReleveBancaire libelle in ecritureUi.InfosReleveBancaire.LibellesComplementaires.OrderBy(lib => lib.Ordre))
                {
                    operation.ListeLibelle.Add(new LibelleReleveBancaire()
                    {
                        DossierId = libelle.DossierId,
                        Libelle = libelle.Libelle,
                        OperationReleveBancaireId = libelle.OperationReleveBancaireId,
                        Ordre = libelle.Ordre,
                        QualifiantLibelleReleveCode = libelle.QualifiantLibelleReleveCode
                    });
                }
            }

            // Bank-specific fields are copied only when the info block exists; otherwise they keep
            // the defaults of a new operation.
            if (ecritureUi.InfosReleveBancaire != null)
            {
                operation.ReleveBancaireId = ecritureUi.InfosReleveBancaire.ReleveBancaireId;
                operation.TypeOperationBancaireCode = ecritureUi.InfosReleveBancaire.TypeOperationBancaireCode;
                operation.DateValeur = ecritureUi.InfosReleveBancaire.DateValeur;
                operation.EstReconnueAuto = ecritureUi.InfosReleveBancaire.EstReconnuAuto;
                operation.Etat = ecritureUi.InfosReleveBancaire.Etat;
                operation.DateDerniereQualification = ecritureUi.InfosReleveBancaire.DateDerniereQualification;
                operation.DateDispoClientEquipe = ecritureUi.InfosReleveBancaire.DateDispoClientEquipe;
                operation.DateDispoCollaboratif = ecritureUi.InfosReleveBancaire.DateDispoCollaboratif;
                operation.DateDispoComptable = ecritureUi.InfosReleveBancaire.DateDispoComptable;
                operation.DateEnvoyee = ecritureUi.InfosReleveBancaire.DateEnvoyee;
                operation.Ordre = ecritureUi.InfosReleveBancaire.Ordre;
                operation.Identifiant = ecritureUi.InfosReleveBancaire.IdentifiantOperation;

                operation.LibelleCategorieId = ecritureUi.InfosReleveBancaire.LibelleCategorieId;
                operation.RecoAuto1 = ecritureUi.InfosReleveBancaire.RecoAuto1;
                operation.RecoAuto2 = ecritureUi.InfosReleveBancaire.RecoAuto2;
                operation.RecoAuto3 = ecritureUi.InfosReleveBancaire.RecoAuto3;
                operation.QualifCollaboratif = ecritureUi.InfosReleveBancaire.QualifCollaboratif;
                // Only this direction carries EstSaisieManuelle;
                // OperationReleveBancaireVersEcritureUI does not set it on the entry.
                operation.EstSaisieManuelle = ecritureUi.InfosReleveBancaire.EstSaisieManuelle;
            }
            else
            {
                // This writes to the entry that was passed in: it gets an empty info block, so
                // later reads of InfosReleveBancaire on that entry find a non-null object.
                ecritureUi.InfosReleveBancaire = new EcriUiInfosReleveBancaire();
            }

            // When the entry has no line list, operation.ListeMouvement is left as a new operation
            // has it.
            if (ecritureUi.ListeMouvement != null)
            {
                operation.ListeMouvement = ListeMouvementUIVersMouvementReleve(ecritureUi.ListeMouvement);
            }

            // A comment object is always attached, even when Commentaire is null, whereas the
            // forward conversion skips a missing comment.
            operation.OperationReleveBancaireCommentaire = new OperationReleveBancaireCommentaire();
            operation.OperationReleveBancaireCommentaire.Commentaire = ecritureUi.Commentaire;

            return operation;
        }
        #endregion Methodes statiques Publics

        #region Methodes statiques Privées

        /// <summary>
        /// Convertit une list d'objet MouvementReleve en MouvementUI.
        /// </summary>
        /// <param name="listeMouvementReleve">Liste d'objets MouvementReleve à convertir.</param>
        /// <param name="idExercice">Id de l'exercice en cours.</param>
        /// <param name="fournisseur">Fournisseur des éléments de saisie d'écriture.</param>
        /// <returns>Renvoie la liste de MouvementUI équivalente à listeMouvementReleve.</returns>
        private static List<MouvementUI> ListeMouvementReleveVersMouvementUI(List<MouvementReleve> listeMouvementReleve, Guid idExercice, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Same null convention as the public list methods. Here it is reached only with a
            // non-null list, because the caller checks for null first.
            List<MouvementUI> listeMouvementUI = null;
            if (listeMouvementReleve != null)
            {
                listeMouvementUI = new List<MouvementUI>();
                // The loop variable holds one line, not an operation. Each line is converted with
                // the same exercise and supplier.
                foreach (MouvementReleve operation in listeMouvementReleve)
                {
                    listeMouvementUI.Add(MouvementReleveVersMouvementUI(operation, idExercice, fournisseur));
                }
            }

            return listeMouvementUI;
        }

        /// <summary>
        /// Convertit une list d'objet MouvementUI en MouvementReleve.
        /// </summary>
        /// <param name="listeMouvementUi">Liste d'objet MouvementUI à convertir.</param>
        /// <returns>Renvoie la liste de MouvementReleve équivalente à listeMouvementUi.</returns>
        private static List<MouvementReleve> ListeMouvementUIVersMouvementReleve(List<MouvementUI> listeMouvementUi)
        {
            List<MouvementReleve> listeMouvementReleve = null;
            if (listeMouvementUi != null)
            {
                listeMouvementReleve = new List<MouvementReleve>();

                foreach (MouvementUI mouvement in listeMouvementUi)
                {
                    listeMouvementReleve.Add(MouvementUIVersMouvementReleve(mouvement));
                }
            }

            return listeMouvementReleve;
        }

        /// <summary>
        /// Convertit une objet MouvementReleve en MouvementUI.
        /// </summary>
        /// <param name="mouvementReleve">Objet MouvementReleve à convertir.</param>
        /// <param name="idExercice">Id de l'exercice en cours.</param>
        /// <param name="fournisseur">Fournisseur des éléments de saisie d'écriture.</param>
        /// <returns>Renvoie le MouvementUI équivalent à mouvementReleve.</returns>
        private static MouvementUI MouvementReleveVersMouvementUI(MouvementReleve mouvementReleve, Guid idExercice, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Fields are copied one to one. OperationReleveId becomes EcritureId, the exercise
            // comes from the parameter, and a fresh info block is attached for the derived amounts
            // below.
            MouvementUI mouvementUi = new MouvementUI
            {
                CompteId = mouvementReleve.CompteId,
                Date1 = mouvementReleve.Date1,
                Date2 = mouvementReleve.Date2,
                DossierId = mouvementReleve.DossierId,
                Id = mouvementReleve.Id,
                Libelle = mouvementReleve.Libelle,
                MontantCredit = mouvementReleve.MontantCredit,
                MontantDebit = mouvementReleve.MontantDebit,
                MontantTVACredit = mouvementReleve.MontantTvaCredit,
                MontantTVADebit = mouvementReleve.MontantTvaDebit,
                Numero = mouvementReleve.Numero,
                NoOrdre = mouvementReleve.NoOrdre,
                Quantite1 = mouvementReleve.Quantite1,
                Quantite2 = mouvementReleve.Quantite2,
                TauxTVA = mouvementReleve.TauxTva,
                TVAId = mouvementReleve.TvaId,
                EcritureId = mouvementReleve.OperationReleveId,
                ExerciceId = idExercice,
                InfosReleveBancaire = new MvtUiInfosReleveBancaire()
            };

            // A sequence number of 0 is turned into 1 and any other value is kept, so source
            // values 0 and 1 both come out as 1.
            if (mouvementUi.NoOrdre == 0)
            {
                mouvementUi.NoOrdre = 1;
            }

            // MontantHT takes the debit when there is one, else the credit. With debit 100 and
            // credit 50 it is 100; with no debit and credit 120 it is 120. When both are null,
            // MontantHT is left unset.
            if (mouvementUi.MontantDebit != null || mouvementUi.MontantCredit != null)
            {
                mouvementUi.InfosReleveBancaire.MontantHT = mouvementUi.MontantDebit ?? mouvementUi.MontantCredit;
            }

            // The VAT amount follows the same rule: the VAT debit first, then the VAT credit, and
            // nothing when both are null.
            if (mouvementUi.MontantTVADebit != null || mouvementUi.MontantTVACredit != null)
            {
                mouvementUi.InfosReleveBancaire.MontantTVA = mouvementUi.MontantTVADebit ?? mouvementUi.MontantTVACredit;
            }

            // Every converted line is set to automatic VAT calculation, whatever the source line
            // held.
            mouvementUi.TypeMouvementTVA = TypeMouvementTVA.CalculAuto;

            // The analytic list is created as soon as the source has one. If fetching the axes
            // fails or returns none, the line ends up with an empty list rather than null.
            if (mouvementReleve.ListeAffectationAnalytique != null)
            {
                mouvementUi.ListeAffectationAnalytique = new List<AffectationAnalytiqueMvtUI>();

                // Axes are fetched from the line's dossier and the exercise parameter, with one
                // supplier call for each line that has analytic data.
                BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe>> axeBR = fournisseur.DonnerListeAxeAnalytique(mouvementReleve.DossierId, idExercice);

                // A failed result or an empty axis list skips the grouping entirely.
                if (axeBR.IsSuccess && !EnumerableHelper.IsNullOrEmpty(axeBR.Value))
                {
                    foreach (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe axe in axeBR.Value)
                    {
                        AffectationAnalytiqueMvtUI mvtUIAna = new AffectationAnalytiqueMvtUI();
                        mvtUIAna.AxeId = axe.Id;
                        // There is one group for each returned axis, even when no assignment
                        // matches, in which case the group gets an empty list. Assignments whose
                        // axis is not among the returned axes are left out of every group. FindAll
                        // builds a new list but shares the assignment objects.
                        mvtUIAna.ListeAffectations = mouvementReleve.ListeAffectationAnalytique.FindAll(ana => ana.AxeAnalytiqueId.IsEqual(axe.Id));

                        mouvementUi.ListeAffectationAnalytique.Add(mvtUIAna);
                    }
                }
            }

            return mouvementUi;
        }

        /// <summary>
        /// Convertit une objet MouvementUI en MouvementReleve.
        /// </summary>
        /// <param name="mouvementUi">Objet MouvementUI à convertir.</param>
        /// <returns>Renvoie le MouvementReleve équivalent à mouvementUi.</returns>
        private static MouvementReleve MouvementUIVersMouvementReleve(MouvementUI mouvementUi)
        {
            // This is the reverse of MouvementReleveVersMouvementUI. Only stored fields are
            // copied: the derived MontantHT and MontantTVA, TypeMouvementTVA and ExerciceId are
            // not carried back.
            MouvementReleve mouvementReleve = new MouvementReleve
            {
                CompteId = mouvementUi.CompteId,
                Date1 = mouvementUi.Date1,
                Date2 = mouvementUi.Date2,
                DossierId = mouvementUi.DossierId,
                Id = mouvementUi.Id,
                Libelle = mouvementUi.Libelle,
                MontantCredit = mouvementUi.MontantCredit,
                MontantDebit = mouvementUi.MontantDebit,
                MontantTvaCredit = mouvementUi.MontantTVACredit,
                MontantTvaDebit = mouvementUi.MontantTVADebit,
                Numero = mouvementUi.Numero,
                NoOrdre = mouvementUi.NoOrdre,
                Quantite1 = mouvementUi.Quantite1,
                Quantite2 = mouvementUi.Quantite2,
                TauxTva = mouvementUi.TauxTVA,
                TvaId = mouvementUi.TVAId,
                OperationReleveId = mouvementUi.EcritureId
            };

            // A null or empty group list leaves ListeAffectationAnalytique unset. Otherwise the
            // groups are flattened in order, axis by axis, and groups with a null list are
            // skipped.
            if (!EnumerableHelper.IsNullOrEmpty(mouvementUi.ListeAffectationAnalytique))
            {
                mouvementReleve.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();

                foreach (AffectationAnalytiqueMvtUI axeAna in mouvementUi.ListeAffectationAnalytique)
                {
                    if (axeAna.ListeAffectations != null)
                    {
                        // AddRange puts the same assignment objects back into the flat list.
                        // Assignments dropped during forward grouping for lack of a matching axis
                        // are not recovered here.
                        mouvementReleve.ListeAffectationAnalytique.AddRange(axeAna.ListeAffectations);
                    }
                }
            }

            return mouvementReleve;
        }
        #endregion Methodes statiques Privées
    }
}
