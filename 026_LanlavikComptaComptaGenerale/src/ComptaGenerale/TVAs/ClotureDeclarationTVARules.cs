using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe de règles métiers pour la clôture d'une déclaration de TVA
    /// </summary>
    public static class ClotureDeclarationTVARules
    {
        #region Generer ecriture regularisation

        /// <summary>
        /// Indique si la génération d'écriture de TVA est possible.
        /// Conditions :
        ///     - état de la déclaration TVA édité
        ///     - mode calcul TVA à l'encaissement, à la facturation, sur marge dégagée ou prorata de déduction
        /// </summary>
        /// <param name="etatDeclaration">Etat de la déclaration TVA.</param>
        /// <param name="modeCalcul">Mode de calcul de la TVA.</param>
        /// <returns></returns>
        public static bool EstPossibleGenererEcriRegul(EtatDeclarationTVA etatDeclaration, ModeCalculDeclarationTVA modeCalcul)
        {
            bool estPossibleGenererEcri = false;
            if (EstPossibleCloturerDeclTVA(etatDeclaration) && ((modeCalcul == ModeCalculDeclarationTVA.Encaissement) || (modeCalcul == ModeCalculDeclarationTVA.Facturation) || (modeCalcul == ModeCalculDeclarationTVA.MargeDegagee) || (modeCalcul == ModeCalculDeclarationTVA.ProrataDeduction)))
            {
                estPossibleGenererEcri = true;
            }

            return estPossibleGenererEcri;
        }

        /// <summary>
        /// Indique si l'écriture de régul est générée par rapport à son identifiant
        /// </summary>
        /// <param name="ecriRegulId">Identifiant de l'écriture de régul</param>
        /// <returns>True si générée, false sinon</returns>
        public static bool EstGenereeEcriRegul(Guid? ecriRegulId)
        {
            return ecriRegulId != null;
        }

        /// <summary>
        /// Indique si le journal est de type OD
        /// </summary>
        public static bool EstJournalOD(TypeJournal typeJournal)
        {
            return typeJournal == TypeJournal.OD;
        }

        /// <summary>
        /// Indique si le journal validé est correct
        /// </summary>
        public static bool EstValideJournal(bool estMensuel, TypeJournal typeJournal, ClasseEcriture classeEcriture )
        {
            bool estValideJournal = true;
            if (typeJournal == TypeJournal.AFamille || estMensuel || (classeEcriture != ClasseEcriture.Simulation && classeEcriture != ClasseEcriture.Normale))
            {
                estValideJournal = false;
            }
            return estValideJournal;
        }

        #endregion

        #region Calcul de la nouvelle date ref TVA

        /// <summary>
        /// Calcul la nouvelle date ref TVA si null
        /// </summary>
        /// <param name="dateRefTVA">La date ref TVA</param>
        /// <param name="declarationTVA">La déclaration TVA</param>
        /// <param name="listeDeclarationTVAExistantes">La liste des déclarations TVA déja existantes sur le dossier</param>
        /// <param name="listeExercice">La liste des exercices</param>
        /// <returns></returns>
        public static DateTime? CalculerNouvDateRefTVA(DateTime? dateRefTVA, DeclarationTVA declarationTVA, List<DeclarationTVA> listeDeclarationTVAExistantes, List<Exercice> listeExercice)
        {
            DateTime? nouvDateRefTVA = dateRefTVA;

            if (nouvDateRefTVA == null)
            {
                nouvDateRefTVA = declarationTVA.DateRefTvaAvantDeclaration;
            }

            switch (declarationTVA.ModeCalcul)
            {
                case ModeCalculDeclarationTVA.Encaissement:

                    // Throws if the list of fiscal years is empty; the latest fiscal year is the
                    // one with the greatest start date, whatever its state.
                    Exercice exerciceN = listeExercice.OrderBy(e => e.DtDeb).Last();

                    // Sous controle IS 253 PDA_035 Exercice atypique
                    if (!(exerciceN.DtDeb <= nouvDateRefTVA && nouvDateRefTVA <= exerciceN.DtFin))
                    {
                        // Recherche l'exercice N-1 cloturé
                        Exercice exerciceNMoins1Clos =
                            listeExercice.Where(
                                e => e.DtFin.IsEqualTo(exerciceN.DtDeb.AddDays(-1)) && e.EtatExerciceId == EtatExercice.Clos).
                                FirstOrDefault();

                        // Recherche la déclaration TVA correspondant à la date d'édition la plus récente
                        DeclarationTVA declarationMax =
                            listeDeclarationTVAExistantes.Where(d => d.EtatDecl == EtatDeclarationTVA.Cloturee).
                                OrderBy(d => d.DateDeclaration).LastOrDefault();

                        // Si l'exercice N-1 est clos et qu'il y une déclaration TVA clôturée
                        if (exerciceNMoins1Clos != null && declarationMax != null)
                        {
                            // Si l'exercice N-1 est cloturé
                            if (exerciceNMoins1Clos.DtCloture.HasValue)
                            {
                                // Si la date de clôture de l'exercice N-1 est inférieure à la date d'édition
                                // de la déclaration TVA la plus récente
                                if (exerciceNMoins1Clos.DtCloture.Value < declarationMax.DateDeclaration)
                                {
                                    // Recherche la déclaration TVA
                                    DeclarationTVA declarationTVA2 =
                                        listeDeclarationTVAExistantes.Where(
                                            d => (d.DateDeclaration >= exerciceNMoins1Clos.DtDeb) &&
                                                 (d.DateDeclaration <= exerciceNMoins1Clos.DtFin) &&
                                                 (d.ModeCalcul == ModeCalculDeclarationTVA.Facturation ||
                                                  d.ModeCalcul == ModeCalculDeclarationTVA.Encaissement)).OrderBy(
                                                      d => d.DateDeclaration).LastOrDefault();
                                    if (declarationTVA2 != null)
                                    {
                                        nouvDateRefTVA = declarationTVA2.DateDeclaration;
                                    }
                                }
                            }
                        }
                    }
                    break;

                // Invoicing and mixed modes always take the return's own date, even when a
                // reference date was passed in; any other mode leaves the value from the null
                // fallback unchanged.
                case ModeCalculDeclarationTVA.Facturation:
                case ModeCalculDeclarationTVA.Mixte:
                    nouvDateRefTVA = declarationTVA.DateDeclaration;
                    break;
            }

            return nouvDateRefTVA;
        }

        /// <summary>
        /// Fonction vérifiant la date de la déclaration de TVA correspond à un enregistrement dans la liste passée 
        /// en paramètre dont le
        /// mode calcul est en Facturation ou Encaissement
        /// </summary>
        /// <param name="nouvDateRefTVA">Date d'une déclaration de TVA</param>
        /// <param name="listeDeclarationTVAExistantes">Liste des déclarations de TVA</param>
        /// <returns>Vrai si l'enregistrement est trouvé dans la liste, faux sinon</returns>
        public static bool EstDateDeclTVANouvDateRefTVAOk(DateTime nouvDateRefTVA, List<DeclarationTVA> listeDeclarationTVAExistantes)
        {
            // Only dates matter here, through IsEqualTo; a match needs an invoicing or cash-basis
            // return, and an empty list gives false.
            return
                listeDeclarationTVAExistantes.Where(
                    d =>
                    d.DateDeclaration.IsEqualTo(nouvDateRefTVA) &&
                    (d.ModeCalcul == ModeCalculDeclarationTVA.Facturation ||
                     d.ModeCalcul == ModeCalculDeclarationTVA.Encaissement)).FirstOrDefault() != null;
        }
        /// <summary>
        /// Indique si la nouvelle date de ref TVA est posterieure ou egal à la date de ref TVA
        /// </summary>
        /// <param name="nouvDateRefTVA">La nouvelle date de référence TVA.</param>
        /// <param name="dateRefTVA">La date de refTVA.</param>
        public static bool EstNouvDateRefTVAPostOuEgalDateRefTVA(DateTime nouvDateRefTVA, DateTime? dateRefTVA)
        {
            // A missing previous reference date never blocks the new one.
            return (dateRefTVA == null || nouvDateRefTVA.CompareTo(dateRefTVA) >= 0);
        }
        #endregion

        #region Cloture déclaration TVA

        /// <summary>
        /// Indique si la déclaration a l'état Editée.
        /// </summary>
        /// <param name="etatDeclaration">Etat de la déclaration TVA.</param>
        /// <returns></returns>
        public static bool EstPossibleCloturerDeclTVA(EtatDeclarationTVA etatDeclaration)
        {
            bool estPossibleCloture = false;

            // Any state other than Editee, including values not listed, leaves closing impossible.
            switch (etatDeclaration)
            {              
                case EtatDeclarationTVA.Editee:
                    estPossibleCloture = true;
                    break;
                case EtatDeclarationTVA.Calculee:
                case EtatDeclarationTVA.Cloturee:
                    break;
            }

            return estPossibleCloture;
        }

        /// <summary>
        /// Appliquer la cloture d'une déclaration TVA.
        /// </summary>
        /// <param name="declarationTVA">Déclaration TVA à cloturer.</param>
        public static void CloturerDeclarationTVA(DeclarationTVA declarationTVA)
        {
            // A return that is not in the Editee state is left untouched, with no error, so
            // calling this twice is harmless.
            if (EstPossibleCloturerDeclTVA(declarationTVA.EtatDecl))
            {
                declarationTVA.EtatDecl = EtatDeclarationTVA.Cloturee;
                // Local machine time is stored, not UTC.
                declarationTVA.DateCloture = DateTime.Now;
            }
        }
        #endregion

        #region Décloture déclaration TVA

        /// <summary>
        /// Indique si la déclaration a l'état Cloturée.
        /// </summary>
        /// <param name="etatDeclaration">Etat de la déclaration TVA.</param>
        /// <returns></returns>
        public static bool EstPossibleDecloturerDeclTVA(EtatDeclarationTVA etatDeclaration)
        {
            bool estPossibleDecloture = false;

            switch (etatDeclaration)
            {
                case EtatDeclarationTVA.Cloturee:
                    estPossibleDecloture = true;
                    break;
                default:
                    break;
            }

            return estPossibleDecloture;
        }

        /// <summary>
        /// Appliquer la décloture d'une déclaration TVA.
        /// </summary>
        /// <param name="declarationTVA">Déclaration TVA à décloturer.</param>
        public static void DecloturerDeclarationTVA(DeclarationTVA declarationTVA)
        {
            if (EstPossibleDecloturerDeclTVA(declarationTVA.EtatDecl))
            {
                // Reopening goes back to Editee, not Calculee; DateCloture keeps its former value.
                declarationTVA.EtatDecl = EtatDeclarationTVA.Editee;
            }
        }

        /// <summary>
        /// Indique si nécessaire de décloturer la liste des écritures que constitue 
        /// la liste des pièces de TVA.
        /// </summary>
        public static bool EstNecessaireDecloturerListeEcriture(DateTime? dateRefTVA, DateTime dateRefTVAAvantDeclaration)
        {
            // A null reference date always calls for reopening the entries; otherwise only a date
            // that differs from the one before the return does.
            return (dateRefTVA == null || !dateRefTVA.Value.IsEqualTo(dateRefTVAAvantDeclaration));
        }

        #endregion
        
        /// <summary>
        /// Indique si la déclaration de TVA est candidate à la validation
        /// </summary>
        /// <param name="modeCalculDeclarationTVA">le mode de calcul de TVA</param>
        /// <param name="regimeFiscal">le régime fiscal</param>
        /// <returns>true si la déclaration de TVA est candidate à la validation, false sinon</returns>
        public static bool EstDeclarationTVACandidateAValidation(ModeCalculDeclarationTVA modeCalculDeclarationTVA, string regimeFiscal)
        {
            // The regime codes are compared case-sensitively; a null or empty regime gives false
            // before Equals is reached, so it never throws.
            return modeCalculDeclarationTVA.Equals(ModeCalculDeclarationTVA.Facturation) && regimeFiscal.IsNotNullOrEmpty()
                   && (regimeFiscal.Equals("RS", StringComparison.InvariantCulture) || regimeFiscal.Equals("RN", StringComparison.InvariantCulture)
                       || regimeFiscal.Equals("DC", StringComparison.InvariantCulture));
        }

        /// <summary>
        /// Indique si ou non le bouton permettant de valider définitivement la déclaration de TVA doit être accessible
        /// </summary>
        /// <param name="etatDeclarationTVA">l'état de la déclaration de TVA</param>
        /// <param name="estValidee">true si la déclaration est validée, false sinon</param>
        /// <returns>true ou false</returns>
        public static bool EstValidationDefinitiveTVAAccessible(EtatDeclarationTVA etatDeclarationTVA, bool estValidee)
        {
            // Calculee returns never qualify, and a return already validated never shows the
            // button again.
            return (etatDeclarationTVA.Equals(EtatDeclarationTVA.Editee) || etatDeclarationTVA.Equals(EtatDeclarationTVA.Cloturee)) && !estValidee;
        }

        /// <summary>
        /// Lance sur le dossier la recherche de la valeur de la préférence suivante :
        /// COMPTA_ANOMALIES_DDECLAR_TVA_ANO
        /// Si cette valeur est à true ou que la date de validation de la déclaration de TVA n'est pas vide, 
        /// alors le bouton de validation définitive de la déclaration de TVA doit être affiché en enabled
        /// Sinon il doit être désactivé
        /// En l'absence de valeur de préférence, une valeur par défaut à true sera reprise
        /// </summary>
        /// <param name="estDeclarationCandidate">true si la déclaration est candidate</param>
        /// <param name="valeurPreference">la valeur de préférence au niveau du dossier</param>
        /// <param name="dateValidation">la date de validation de la déclaration de TVA</param>
        /// <returns>true ou false</returns>
        public static bool EstValidationDefinitiveTVAObligatoire(bool estDeclarationCandidate, bool valeurPreference, DateTime? dateValidation)
        {
            // A return that is not a candidate is never forced, whatever the preference or date;
            // for a candidate, an existing validation date forces it even when the preference is
            // false.
            return estDeclarationCandidate && (valeurPreference || dateValidation != null);
        }

        /// <summary>
        /// Extourner l'écriture OD de TVA stockée dans la déclaration de TVA
        /// </summary>
        /// <param name="ecritureODTVA">L'écriture OD de TVA</param>
        /// <param name="managerEcriture">Le gestionnaire d'écriture</param>
        /// <param name="fournisseurEcriture">Le fournisseur de données</param>
        /// <param name="colla">mot de colla</param>
        /// <returns>Le résultat du business</returns>
        public static BusinessResult<Ecriture> ExtournerEcritureODTVA(Ecriture ecritureODTVA, EcritureRulesManager managerEcriture, IFournisseurDonneesEcriture fournisseurEcriture, string colla)
        {
            // The reversal entry is built in the same file, fiscal year and journal, with the same
            // piece date; a null piece date becomes DateTime.MinValue.
            BusinessResult<Ecriture> businessResultEcriture = managerEcriture.InitialiserEcriture(fournisseurEcriture, ecritureODTVA.DossierId, ecritureODTVA.EcritureInfosBase.ExerciceId, ecritureODTVA.EcritureInfosBase.JournalId, ecritureODTVA.EcritureInfosBase.DatePiece.GetValueOrDefault(), colla, ecritureODTVA.EcritureInfosBase.ProvenanceEcriture);

            // On failure, or a null entry, the result is returned as is and no movements are
            // added.
            if (businessResultEcriture.IsSuccess && businessResultEcriture.Value != null)
            {
                businessResultEcriture.Value.EcritureCommentaire = ecritureODTVA.EcritureCommentaire;
                businessResultEcriture.Value.EcritureInfosBase.CompteContrepartieId = ecritureODTVA.EcritureInfosBase.CompteContrepartieId;
                businessResultEcriture.Value.EcritureInfosBase.Libelle = ecritureODTVA.EcritureInfosBase.Libelle;
                businessResultEcriture.Value.EcritureInfosBase.NoPiece = ecritureODTVA.EcritureInfosBase.NoPiece;
                // Info objects are assigned, not cloned, so the new entry and the source may share
                // them.
                businessResultEcriture.Value.EcritureInfosSaisie = ecritureODTVA.EcritureInfosSaisie;

                BusinessResult<Mouvement> businessResultMouvement;

                foreach (Mouvement mouvementODTVA in ecritureODTVA.ListeMouvement)
                {
                    decimal montantContrePassationDebit;
                    SensMontant sensMontantContrePassationTVADebit;

                    // Each movement is turned into its counter-entry amount and direction, which
                    // reverses the original booking.
                    EcritureRules.DonnerContrePassation(mouvementODTVA.MvtInfosBase.MontantDebit,
                                                         mouvementODTVA.MvtInfosBase.MontantCredit,
                                                         out montantContrePassationDebit,
                                                         out sensMontantContrePassationTVADebit);

                    businessResultMouvement = managerEcriture.InitialiserMouvement(businessResultEcriture.Value,
                                                                          fournisseurEcriture,
                                                                          mouvementODTVA.MvtInfosBase.CompteId,
                                                                          montantContrePassationDebit,
                                                                          sensMontantContrePassationTVADebit,
                                                                          false);

                    // Merging makes any movement error the result of the whole entry.
                    businessResultEcriture.Merge(businessResultMouvement);

                    if (businessResultEcriture.IsSuccess && businessResultMouvement.Value != null)
                    {
                        businessResultMouvement.Value.MvtInfosBase.NoOrdre = mouvementODTVA.MvtInfosBase.NoOrdre;
                        businessResultMouvement.Value.MvtInfosBase.NoPiece = mouvementODTVA.MvtInfosBase.NoPiece;
                        businessResultMouvement.Value.MvtInfosSaisie = mouvementODTVA.MvtInfosSaisie;
                        businessResultMouvement.Value.MvtInfosTVA = mouvementODTVA.MvtInfosTVA;
                        businessResultMouvement.Value.MvtInfosTVAMontant = mouvementODTVA.MvtInfosTVAMontant;
                        businessResultMouvement.Value.MvtInfosComplementaire = mouvementODTVA.MvtInfosComplementaire;
                    }
                    else
                    {
                        // The first failed movement stops the loop; the movements already added
                        // stay on the returned entry, so callers must check IsSuccess before
                        // saving.
                        break;
                    }
                }
            }

            return businessResultEcriture;
        }
    }
}
