using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de règles métiers pour l'agrégat Ecriture
    /// </summary>
    public partial class SaisieEcrituresRulesBase: EcritureRules
    {
        #region Methodes

        #region Dupliquer ecriture
        /// <summary>
        /// Duplique une écriture
        /// </summary>
        /// <param name="ecriture">écriture à dupliquer</param>
        /// <param name="fournisseurDonnees">fournisseur de données</param>
        /// <param name="tailleNumeroCompte">taille du numéro de compte</param>
        /// <param name="datePiece">date de la pièce</param>
        /// <param name="codeColla">code collaborateur</param>
        /// <param name="estMAJTaux">vaut true pour mettre à jour les taux de change</param>
        /// <returns>écriture dupliquée</returns>
        public virtual BusinessResult<Ecriture> DupliquerEcriture(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, Int16 tailleNumeroCompte, Nullable<DateTime> datePiece, String codeColla, Boolean estMAJTaux)
        {
            // Overload where the user chooses the new piece date through ChoixDatePieceEvent. With
            // no handler attached, or with a source entry that has no piece date, nothing is
            // duplicated and Value stays at its default. Only the authorisation messages are
            // merged in that case.
            var resultat = new BusinessResult<Ecriture>();
            var resultatDupEcritureAutorisee = this.EstDuplicationAutorisee(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId, ecriture.EcritureInfosBase.ProvenanceEcriture, fournisseurDonnees);
            resultat.Merge(resultatDupEcritureAutorisee);
            // EstDuplicationAutorisee can succeed with Value false. That outcome means refusal, so
            // both IsSuccess and Value must be tested.
            if (resultatDupEcritureAutorisee.IsSuccess && resultatDupEcritureAutorisee.Value && this.ChoixDatePieceEvent != null)
            {
                if (ecriture.EcritureInfosBase.DatePiece.HasValue)
                {
                    // Gestion du choix date de pièce dans l'UI
                    var eventArgs = new ChoixDatePieceDuplicationEventArgs(ecriture.EcritureInfosBase.DatePiece.Value);
                    // The handler may change eventArgs.DatePiece and must set Continuer to go on.
                    // If Continuer is false, the call returns the merged authorisation result with
                    // no copy and no error.
                    this.ChoixDatePieceEvent.Invoke(this, eventArgs);
                    if (eventArgs.Continuer)
                    {
                        // On regarde à quel exercice se rapporte la date de la pièce
                        // On vérifie si la date est dans au moins un exercice
                        var resultatExercice = ControlerDateDansExerciceChargerExerciceId(ecriture.DossierId, eventArgs.DatePiece, fournisseurDonnees);
                        resultat.Merge(resultatExercice);
                        if (resultatExercice.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatExercice.Value))
                        {
                            // The chosen date becomes the duplication date. The caller's datePiece
                            // is still passed separately, for the VAT validity check.
                            var brEcritureDupliquee = this.VerificationDupliquerEcriture(resultatExercice.Value, ecriture, fournisseurDonnees, tailleNumeroCompte, datePiece, eventArgs.DatePiece, codeColla, estMAJTaux);
                            resultat.Merge(brEcritureDupliquee);
                            resultat.Value = brEcritureDupliquee.Value;
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Duplique une écriture
        /// </summary>
        /// <param name="ecriture">écriture à dupliquer</param>
        /// <param name="fournisseurDonnees">fournisseur de données</param>
        /// <param name="tailleNumeroCompte">taille du numéro de compte</param>
        /// <param name="datePiece">date de la pièce</param>
        /// <param name="dateDuplication">date de duplication de la pièce</param>
        /// <param name="codeColla">code collaborateur</param>
        /// <param name="estMAJTaux">vaut true pour mettre à jour les taux de change</param>
        /// <returns>écriture dupliquée</returns>
        public virtual BusinessResult<Ecriture> DupliquerEcriture(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, Int16 tailleNumeroCompte, Nullable<DateTime> datePiece, DateTime dateDuplication, String codeColla, Boolean estMAJTaux)
        {
            // Same flow as the event-driven overload, but the duplication date is supplied
            // directly with no UI round trip. The source entry must still carry a piece date, or
            // nothing is produced.
            var resultat = new BusinessResult<Ecriture>();
            // On vérifie que la duplication est autorisée
            var resultatDupEcritureAutorisee = this.EstDuplicationAutorisee(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId, ecriture.EcritureInfosBase.ProvenanceEcriture, fournisseurDonnees);
            resultat.Merge(resultatDupEcritureAutorisee);
            if (resultatDupEcritureAutorisee.IsSuccess && resultatDupEcritureAutorisee.Value)
            {
                if (ecriture.EcritureInfosBase.DatePiece.HasValue)
                {
                    // On vérifie si la date est dans au moins un exercice
                    var resultatExercice = ControlerDateDansExerciceChargerExerciceId(ecriture.DossierId, dateDuplication, fournisseurDonnees);
                    resultat.Merge(resultatExercice);
                    if (resultatExercice.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatExercice.Value))
                    {
                        var brEcritureDupliquee = this.VerificationDupliquerEcriture(resultatExercice.Value, ecriture, fournisseurDonnees, tailleNumeroCompte, datePiece, dateDuplication, codeColla, estMAJTaux);
                        resultat.Merge(brEcritureDupliquee);
                        resultat.Value = brEcritureDupliquee.Value;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Mise à jour des mouvements d'une écriture dupliquée de type achat ou vente
        /// </summary>
        /// <param name="brEcritureDupliquee">écriture dupliquée</param>
        private static void MettreAJourMvtsDuplicationEcriture(BusinessResult<Ecriture> brEcritureDupliquee)
        {
            // The three flags collect the classes across all lines. Only an entry holding sale,
            // complete and VAT lines at the same time has its VAT lines dropped.
            var vente = false;
            var complete = false;
            var tva = false;
            foreach (var mvt in brEcritureDupliquee.Value.ListeMouvement)
            {
                // Due dates and third-party VAT details belong to the source entry, so they are
                // emptied on every line of the copy.
                if (mvt.ListeEcheanceMouvement != null)
                {
                    mvt.ListeEcheanceMouvement.Clear();
                }

                if (mvt.ListeTVATiers != null)
                {
                    mvt.ListeTVATiers.Clear();
                }

                if (mvt.MvtInfosBase.ClasseEcriture == ClasseEcriture.Vente)
                {
                    vente = true;
                }

                if (mvt.MvtInfosBase.ClasseEcriture == ClasseEcriture.Complete)
                {
                    complete = true;
                }

                if (mvt.MvtInfosBase.ClasseEcriture == ClasseEcriture.TVA)
                {
                    tva = true;
                }
            }

            // Non-short-circuit & on bools. All three operands are already computed, so the result
            // is the same as with &&.
            if (vente & complete & tva)
            {
                //Supprime les mouvements de TVA
                brEcritureDupliquee.Value.ListeMouvement.RemoveAll(mvt => mvt.MvtInfosBase.ClasseEcriture == ClasseEcriture.TVA);
                // Removing the VAT lines leaves gaps in NoOrdre. The remaining lines are
                // renumbered from 1 in list order. Example: lines 1, 2 and VAT line 3, then line
                // 4, become 1, 2, 3. Every line is reclassed Complete.
                var indice = 1;
                foreach (var mvt in brEcritureDupliquee.Value.ListeMouvement)
                {
                    mvt.MvtInfosBase.NoOrdre = indice;
                    mvt.MvtInfosBase.ClasseEcriture = ClasseEcriture.Complete;
                    indice++;
                }
            }
        }

        /// <summary>
        /// Vérifie si l'écriture est dupliquée dans un exercice où le dossier est ouvert
        /// </summary>
        /// <param name="exoDateId">identifiant de l'exercice en rapport avec la date de duplication</param>
        /// <param name="ecriture">écriture dupliquée</param>
        /// <param name="tailleNumeroCompte">taille du numéro de compte</param>
        /// <param name="fournisseurDonnees">fournisseur de données</param>
        /// <param name="datePiece">date de la pièce</param>
        /// <param name="dateDuplication">date de duplication de la pièce</param>
        /// <param name="codeColla">code collaborateur</param>
        /// <param name="estMAJTaux">vaut true pour mettre à jour les taux de change</param>
        /// <returns>BusinessResult-Ecriture: Valeur = nouvelle écriture si vérification passée, erreur sinon</returns>
        private BusinessResult<Ecriture> VerificationDupliquerEcriture(Guid exoDateId, Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, Int16 tailleNumeroCompte, Nullable<DateTime> datePiece, DateTime dateDuplication, String codeColla, Boolean estMAJTaux)
        {
            // Steps run in this order: deep copy, strip documents and due dates, remap to the
            // target year if needed, reinitialise, then optionally refresh rates. The remap must
            // run before reinitialisation, because reinitialisation works on the target year's
            // ids.
            var brEcritureDupliquee = new BusinessResult<Ecriture>();
            // Création d'une nouvelle écriture
            // Clonage de l'écriture source
            brEcritureDupliquee.Value = CloneableManager.DeepCopy(ecriture);
            // Suppression des documents
            if (brEcritureDupliquee.Value.ListeDocument != null)
            {
                brEcritureDupliquee.Value.ListeDocument.Clear();
            }

            // Mise à jour des mouvements de l'écriture dupliquée s'il s'agit d'une écriture de type achat et/ou vente
            MettreAJourMvtsDuplicationEcriture(brEcritureDupliquee);

            var isJournalAN = false;
            // The journal is read in the source year with the source journal id, because the copy
            // still carries those ids at this point.
            var brJournal = fournisseurDonnees.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
            brEcritureDupliquee.Merge(brJournal);
            if (brJournal.IsSuccess && brJournal.Value.TypeJournal == TypeJournal.AN)
            {
                isJournalAN = true;
            }

            // S'il s'agit d'un journal de type A-nouveau ou si l'exercice rattaché à l'écriture dupliquée n'est pas 
            // l'exercice en rapport avec la date de duplication, on les copie
            if (isJournalAN || !GuidHelper.IsEqual(ecriture.EcritureInfosBase.ExerciceId, exoDateId))
            {
                // Clonage de l'écriture dupliquée pour l'exercice associé à la date de duplication
                var brEcritureToInsert = this.ControlerCopierEcritureDupliquee(brEcritureDupliquee.Value, exoDateId, fournisseurDonnees, tailleNumeroCompte, datePiece);
                brEcritureDupliquee.Merge(brEcritureToInsert);
                // On failure the copy keeps the source-year ids. The merged error then stops
                // reinitialisation, since brEcritureDupliquee.IsSuccess is false.
                if (brEcritureToInsert.IsSuccess)
                {
                    brEcritureDupliquee.Value = brEcritureToInsert.Value;
                }
            }

            if (brEcritureDupliquee.IsSuccess)
            {
                var brEcritureReinit = this.ReinitialiserEcritureDupliquee(brEcritureDupliquee.Value, dateDuplication, codeColla, fournisseurDonnees);
                brEcritureDupliquee.Merge(brEcritureReinit);
                if (brEcritureReinit.IsSuccess)
                {
                    brEcritureDupliquee.Value = brEcritureReinit.Value;
                }
            }

            // The rate update runs even when earlier steps failed. In that case it works on
            // whatever Value currently holds.
            if (estMAJTaux)
            {
                brEcritureDupliquee.Merge(MettreAJourTauxChange(fournisseurDonnees, brEcritureDupliquee.Value));
            }

            return brEcritureDupliquee;
        }
        #endregion

        /// <summary>
        /// Modifie l'exercice associé à l'écriture
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="exercice">exercice</param>
        /// <returns>Ecriture avec exercice modifié</returns>
        public  static BusinessResult<Ecriture> MiseAJourEcritureExercice(Ecriture ecriture, Guid exercice)
        {
            // This mutates the entry passed in and returns the same instance. The result always
            // succeeds.
            var resultat = new BusinessResult<Ecriture>();
            resultat.Value = ecriture;
            // The header and every line must share the same year id. Lines are updated together
            // with the header so they never disagree.
            resultat.Value.EcritureInfosBase.ExerciceId = exercice;
            // On met à jour les mouvements
            foreach (var mvt in resultat.Value.ListeMouvement)
            {
                mvt.MvtInfosBase.ExerciceId = exercice;
            }
            return resultat;
        }

        /// <summary>
        /// Modifie la periode associée à l'écriture
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="periodeId">période</param>
        public static void MiseAJourEcriturePeriode(Ecriture ecriture, Guid periodeId)
        {
            // Like MiseAJourEcritureExercice, this changes the header and every line in place.
            ecriture.EcritureInfosBase.PeriodeId = periodeId;
            // On met à jour les mouvements
            foreach (var mvt in ecriture.ListeMouvement)
            {
                mvt.MvtInfosBase.PeriodeId = periodeId;
            }
        }

        /// <summary>
        /// Contrôle et copie l'écriture dupliquée vers l'exercice associé à la la date de duplication
        /// </summary>
        /// <param name="ecriture">écriture dupliquée</param>
        /// <param name="exercice">identifiant de l'exercice associé à la date de duplication</param>
        /// <param name="fournisseurDonnees">fournisseur de données</param>
        /// <param name="tailleNumeroCompte">taille du numéro de compte</param>
        /// <param name="datePieceProposee">date de pièce proposée</param>
        /// <returns>BusinessResult-Ecriture: Valeur = Ecriture dupliquée si vérification passée, erreur sinon</returns>
        public virtual BusinessResult<Ecriture> ControlerCopierEcritureDupliquee(Ecriture ecriture, Guid exercice, IFournisseurDonneesEcriture fournisseurDonnees,
            Int16 tailleNumeroCompte, Nullable<DateTime> datePieceProposee)
        {
            // Remaps an entry from its current year to the target year by code. It first collects
            // the codes of every referenced account, journal, VAT code and analytic item in the
            // source year. It then creates any that are missing in the target year, and finally
            // replaces each id with the target-year id for the same code.
            var brEcritureDupliquee = new BusinessResult<Ecriture>();
            brEcritureDupliquee.Value = ecriture;
            var codeCompteContrePartie = string.Empty;
            var codeJournal = string.Empty;
            // codeAlphaExoDate only feeds error messages. It stays empty if the year cannot be
            // read.
            var codeAlphaExoDate = string.Empty;
            // On récupère le code alphanumérique de l'exercice en rapport avec la date de duplication proposée
            var brExercice = fournisseurDonnees.DonnerExercice(ecriture.DossierId, exercice);
            brEcritureDupliquee.Merge(brExercice);
            if (brExercice.IsSuccess && brExercice.Value != null)
            {
                codeAlphaExoDate = brExercice.Value.CodeAlpha;
            }

            // The code lists may hold duplicates, because one code is added per line that uses it.
            // The dictionaries map each source-year id to its code once.
            var listeCodesCompte = new List<String>();
            var listeCodesJournaux = new List<String>();
            var listeCodesTVA = new List<String>();
            var listeCodesAxe = new List<String>();
            var listeCodesActivite = new List<CodeActivite>();
            var listeCodesQuantite = new List<String>();
            var dicoCodesCompteEcriBase = new Dictionary<Guid, String>();
            var dicoCodesTVAEcriBase = new Dictionary<Guid, String>();
            var dicoCodesAxeEcriBase = new Dictionary<Guid, String>();
            var dicoCodesActiviteEcriBase = new Dictionary<Guid, CodeActivite>();
            var dicoCodesQuantiteEcriBase = new Dictionary<Guid, String>();

            // Compte général de la contrepartie
            if (!GuidHelper.IsNullOrEmpty(brEcritureDupliquee.Value.EcritureInfosBase.CompteContrepartieId))
            {
                // The counterpart account is read with the entry's source year id. This has to
                // happen before MiseAJourEcritureExercice overwrites that year id.
                var brcompte = fournisseurDonnees.DonnerCompte(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId,
                    ecriture.EcritureInfosBase.CompteContrepartieId.Value, NiveauContenuCompte.Aucun);
                brEcritureDupliquee.Merge(brcompte);
                if (brcompte.IsSuccess && brcompte.Value != null)
                {
                    listeCodesCompte.Add(brcompte.Value.CompteInfosBase.Compte);
                    codeCompteContrePartie = brcompte.Value.CompteInfosBase.Compte;
                }
            }

            // Journal
            var brJournal = fournisseurDonnees.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId,
                ecriture.EcritureInfosBase.JournalId);
            brEcritureDupliquee.Merge(brJournal);
            if (brJournal.IsSuccess && brJournal.Value != null)
            {
                listeCodesJournaux.Add(brJournal.Value.Code);
                codeJournal = brJournal.Value.Code;
            }

            // This loop iterates ecriture.ListeMouvement, which is the same list as
            // brEcritureDupliquee.Value, still in the source year.
            foreach (var mvt in ecriture.ListeMouvement)
            {

                // on enregistre les codes des comptes dans un dictionnaire <Identifiant, CodeCompte> pour les remplacer par les identifiants des comptes de l'exercice proposé
                // on enregistre les listes de codes des comptes généraux associés aux mouvements, les codes des journaux et les codes de TVA
                var resultatMvtListeCode = CreerListeCodeMvtDuplication(mvt, fournisseurDonnees, listeCodesCompte, listeCodesJournaux, listeCodesTVA, dicoCodesCompteEcriBase, dicoCodesTVAEcriBase, out listeCodesCompte, out listeCodesJournaux, out listeCodesTVA, out dicoCodesCompteEcriBase, out dicoCodesTVAEcriBase);
                brEcritureDupliquee.Merge(resultatMvtListeCode);
                // Once any earlier merge has failed, analytic codes are no longer collected.
                // Account and VAT codes are still gathered for the later lines.
                if (brEcritureDupliquee.IsSuccess)
                {
                    // On enregistre les codes des Axes, des activités ainsi que des quantités pour remplacer l'ancien identifiant par le nouveau lors de la qu'un code de cet element est trouvé
                    var resultatAnaListeCode = CreerListeCodeAnalytiqueDuplication(mvt, fournisseurDonnees, listeCodesAxe, listeCodesActivite, listeCodesQuantite, dicoCodesAxeEcriBase, dicoCodesActiviteEcriBase, dicoCodesQuantiteEcriBase, out listeCodesAxe, out listeCodesActivite, out listeCodesQuantite, out dicoCodesAxeEcriBase, out dicoCodesActiviteEcriBase, out dicoCodesQuantiteEcriBase);
                    brEcritureDupliquee.Merge(resultatAnaListeCode);
                }
            }

            // From here on the entry and its lines carry the target year id. Every later lookup,
            // by code or by id, is done in that year.
            var resultatExoDate = MiseAJourEcritureExercice(brEcritureDupliquee.Value, exercice);
            brEcritureDupliquee.Merge(resultatExoDate);
            if (resultatExoDate.IsSuccess)
            {
                brEcritureDupliquee.Value = resultatExoDate.Value;
                // Codes missing from the target year are created before any lookup, so the
                // following ChargerJournal and ChargerCompte calls can find them. Axis codes are
                // not passed here.
                var resultatCreation = fournisseurDonnees.CreerElementsLiesParCode(brEcritureDupliquee.Value.DossierId, brEcritureDupliquee.Value.EcritureInfosBase.ExerciceId, listeCodesCompte, listeCodesJournaux, listeCodesTVA, listeCodesActivite,
                                                        listeCodesQuantite, tailleNumeroCompte);
                brEcritureDupliquee.Merge(resultatCreation);
                if (resultatCreation.IsSuccess)
                {
                    // Chargement du journal dans l'exercice associé à la date proposée par UI
                    var brJournalId = fournisseurDonnees.ChargerJournal(brEcritureDupliquee.Value.DossierId, brEcritureDupliquee.Value.EcritureInfosBase.ExerciceId, codeJournal);
                    brEcritureDupliquee.Merge(brJournalId);
                    // If the journal code is unknown in the target year, an error names the code
                    // and the year code. The journal id is then left pointing to the source year.
                    if (brJournalId.IsSuccess && brJournalId.Value != null && !GuidHelper.IsNullOrEmpty(brJournalId.Value.Id))
                    {
                        brEcritureDupliquee.Value.EcritureInfosBase.JournalId = brJournalId.Value.Id;
                        //Recherche de la période pour le cas où l'utilisateur
                        //a modifié la date de pièce en dehors de la période de l'écriture que l'on duplique
                        //(utile si l'écriture que l'on duplique est dans une période d'ouverture d'exercice, de réservé, ... et qu'on modifie la date pour mettre dans un exercice courant)
                        var periodeId = DonnerPeriode(brEcritureDupliquee.Value.DossierId, brEcritureDupliquee.Value.EcritureInfosBase.ExerciceId,
                            brEcritureDupliquee.Value.EcritureInfosBase.JournalId, fournisseurDonnees);
                        brEcritureDupliquee.Merge(periodeId);
                        if (periodeId.IsSuccess && !GuidHelper.IsNullOrEmpty(periodeId.Value))
                        {
                            MiseAJourEcriturePeriode(brEcritureDupliquee.Value, periodeId.Value);
                        }
                    }
                    else
                    {
                        brEcritureDupliquee.AddError(BusinessErrorKindsCompta.Ecriture.ErreurJournaux, "ComptaGenerale.Ecritures.EcrituresErrors.JournalInexistantExoDossier", codeJournal, codeAlphaExoDate);
                    }

                    // Chargement du compte général de la contrepartie dans l'exercice associé à la date proposée par UI
                    if (brEcritureDupliquee.IsSuccess && !GuidHelper.IsNullOrEmpty(brEcritureDupliquee.Value.EcritureInfosBase.CompteContrepartieId))
                    {
                        var brCompteId = fournisseurDonnees.ChargerCompte(brEcritureDupliquee.Value.DossierId, brEcritureDupliquee.Value.EcritureInfosBase.ExerciceId,
                            codeCompteContrePartie, NiveauContenuCompte.Aucun);
                        brEcritureDupliquee.Merge(brCompteId);
                        if (brCompteId.IsSuccess && brCompteId.Value != null && !GuidHelper.IsNullOrEmpty(brCompteId.Value.Id))
                        {
                            brEcritureDupliquee.Value.EcritureInfosBase.CompteContrepartieId = brCompteId.Value.Id;
                        }
                        else
                        {
                            brEcritureDupliquee.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.CompteInexistantExoDossier",
                            codeCompteContrePartie, codeAlphaExoDate);

                        }
                    }

                    // Lines are remapped one by one. The loop stops at the first failing line, so
                    // the later lines keep their source-year ids.
                    if (brEcritureDupliquee.IsSuccess)
                    {
                        foreach (var mvt in brEcritureDupliquee.Value.ListeMouvement)
                        {
                            // On met à jour les identifiants des comptes dans l'exercice associé à la date proposée par UI
                            var resultatMvt = MiseAJourMvtDuplique(mvt, dicoCodesCompteEcriBase, dicoCodesTVAEcriBase, dicoCodesAxeEcriBase, dicoCodesActiviteEcriBase, dicoCodesQuantiteEcriBase, fournisseurDonnees, codeAlphaExoDate, datePieceProposee);
                            brEcritureDupliquee.Merge(resultatMvt);
                            if (resultatMvt.IsSuccess)
                            {
                                // MiseAJourMvtDuplique already changes mvt in place and returns
                                // it. These copies rewrite the same values.
                                mvt.MvtInfosBase.CompteId = resultatMvt.Value.MvtInfosBase.CompteId;
                                mvt.MvtInfosBase.CompteContrepartieId = resultatMvt.Value.MvtInfosBase.CompteContrepartieId;
                                mvt.MvtInfosTVA.TVAId = resultatMvt.Value.MvtInfosTVA.TVAId;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return brEcritureDupliquee;
        }

        /// <summary>
        /// Met à jour l'identifiant du compte dans l'exercice propoposé à l'UI
        /// </summary>
        /// <param name="mvt">mouvement de l'écriture dupliquée</param>
        /// <param name="dicoCodesCompteEcriBase">dictionnaire des codes compte de l'écriture dupliquée</param>
        /// <param name="dicoCodesTVAEcriBAse">dictionnaire des codes TVA de l'écriture dupliquée</param>
        /// <param name="dicoCodesAxeEcriBase">dictionnaire des codes axe</param>
        /// <param name="dicoCodesActiviteEcriBase">dictionnaire des codes activité</param>
        /// <param name="dicoCodesQuantiteEcriBase">dictionnaire des codes quantité</param>
        /// <param name="fournisseurDonnees">fournisseur de données</param>
        /// <param name="codeAlphaExo">code alphanumérique de l'exercice en rapport avec la date de duplication</param>
        /// <param name="datePiece">date de pièce</param>
        /// <returns>BusinessResult-Mouvement: Valeur = mouvement avec l'identifiant du compte mis à jour</returns>
        private static BusinessResult<Mouvement> MiseAJourMvtDuplique(Mouvement mvt, Dictionary<Guid, String> dicoCodesCompteEcriBase,
            Dictionary<Guid, String> dicoCodesTVAEcriBAse, Dictionary<Guid, String> dicoCodesAxeEcriBase, Dictionary<Guid, CodeActivite> dicoCodesActiviteEcriBase, Dictionary<Guid, String> dicoCodesQuantiteEcriBase, 
            IFournisseurDonneesEcriture fournisseurDonnees, String codeAlphaExo, Nullable<DateTime> datePiece)
        {
            // Changes the line in place. Each id is first turned into its code through the
            // source-year dictionaries, then looked up in mvt's year, which is by now the target
            // year. An id that cannot be resolved keeps its old value unless the lookup reports an
            // error.
            var brMvt = new BusinessResult<Mouvement>();
            brMvt.Value = mvt;
            //Gestion du compte général
            var resultatCpt = RechercherIdentifiantCompte(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, dicoCodesCompteEcriBase, fournisseurDonnees, codeAlphaExo);
            brMvt.Merge(resultatCpt);
            if (resultatCpt.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatCpt.Value))
            {
                mvt.MvtInfosBase.CompteId = resultatCpt.Value;
            }

            // Compte de contrepartie
            if (!GuidHelper.IsNullOrEmpty(mvt.MvtInfosBase.CompteContrepartieId))
            {
                var resultatCptContrepartie = RechercherIdentifiantCompte(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteContrepartieId.Value, dicoCodesCompteEcriBase, fournisseurDonnees, codeAlphaExo);
                brMvt.Merge(resultatCptContrepartie);
                if (resultatCptContrepartie.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatCptContrepartie.Value))
                {
                    mvt.MvtInfosBase.CompteContrepartieId = resultatCptContrepartie.Value;
                }
            }

            // TVA
            if (!GuidHelper.IsNullOrEmpty(mvt.MvtInfosTVA.TVAId))
            {
                var brCodeTVA = RechercherTVA(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosTVA.TVAId.Value, dicoCodesTVAEcriBAse, fournisseurDonnees, codeAlphaExo);
                brMvt.Merge(brCodeTVA);
                if (brCodeTVA.IsSuccess && !GuidHelper.IsNullOrEmpty(brCodeTVA.Value.Id))
                {
                    // A VAT code found in the target year is still rejected when the piece date
                    // falls outside its validity range. datePiece may be null, and the outcome
                    // then depends on IsBetweenDateNullable.
                    if (datePiece.IsBetweenDateNullable(brCodeTVA.Value.DateDebut, brCodeTVA.Value.DateFin))
                    {
                        mvt.MvtInfosTVA.TVAId = brCodeTVA.Value.Id;
                    }
                    else
                    {
                        brMvt.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA, "ComptaGenerale.Ecritures.EcrituresErrors.CodeTVAInexistantExoDossier",
                        brCodeTVA.Value.Code, codeAlphaExo);
                    }
                }
            }

            // Ventilations analytiques
            if (!mvt.ListeAffectationAnalytique.IsNullOrEmpty())
            {
                // axeId, activiteId and quantiteId are resolved again for each line.
                Nullable<Guid> axeId = null;
                Nullable<Guid> activiteId = null;
                Nullable<Guid> quantiteId = null;
                var listeAffectationDupliquees = new List<LigneAffectationAnalytique>();
                foreach (var ligneAffectationAnalytique in mvt.ListeAffectationAnalytique)
                {
                    axeId = null;
                    activiteId = null;
                    quantiteId = null;
                    // Gestion de l'axe
                    if (axeId == null)
                    {
                        var resultatAxe = RechercherAxe(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, ligneAffectationAnalytique.AxeAnalytiqueId, dicoCodesAxeEcriBase, fournisseurDonnees, codeAlphaExo);
                        brMvt.Merge(resultatAxe);
                        if (resultatAxe.IsSuccess && resultatAxe.Value != null)
                        {
                            axeId = resultatAxe.Value.Id;
                        }
                    }

                    if (axeId != null)
                    {
                        // Gestion de l'activite
                        if (ligneAffectationAnalytique.ActiviteId != null)
                        {
                            var resultatActivite = RechercherActivite(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, axeId.Value,
                                                                        ligneAffectationAnalytique.ActiviteId.Value, dicoCodesActiviteEcriBase, fournisseurDonnees, codeAlphaExo);
                            brMvt.Merge(resultatActivite);
                            if (resultatActivite.IsSuccess && resultatActivite.Value != null)
                            {
                                activiteId = resultatActivite.Value.Id;
                            }
                        }

                        // Gestion de la quantite
                        if (ligneAffectationAnalytique.QteAnalytiqueId != null)
                        {
                            var resultatQuantite = RechercherQuantite(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, ligneAffectationAnalytique.QteAnalytiqueId.Value,
                                                                        dicoCodesQuantiteEcriBase, fournisseurDonnees, codeAlphaExo);
                            brMvt.Merge(resultatQuantite);
                            if (resultatQuantite.IsSuccess && resultatQuantite.Value != null)
                            {
                                quantiteId = resultatQuantite.Value.Id;
                            }
                        }
                    }

                    // A line is skipped when no axis could be resolved. The line stays out of the
                    // rebuilt list without any error being raised.
                    if (brMvt.IsSuccess && axeId != null)
                    {
                        listeAffectationDupliquees.Add(RepartitionAnalytiqueRules.Dupliquer(ligneAffectationAnalytique, axeId.Value, activiteId, quantiteId));
                    }
                }

                // The analytic lines are replaced only if every lookup succeeded. On error the
                // source-year lines stay as they were.
                if (brMvt.IsSuccess)
                {
                    mvt.ListeAffectationAnalytique.Clear();
                    mvt.ListeAffectationAnalytique.AddRange(listeAffectationDupliquees);
                }
            }

            return brMvt;
        }

        /// <summary>
        /// Construire la liste des comptes généraux, journaux, TVA associés à un mouvement
        /// </summary>
        /// <param name="mvt">Le mouvement</param>
        /// <param name="fournisseurDonnees">fournisseur de données</param>
        /// <param name="listeCodesCompte">liste des codes comptes</param>
        /// <param name="listeCodesJournaux">liste des codes journaux</param>
        /// <param name="listeCodesTVA">liste des codes TVA</param>
        /// <param name="dicoCodesCompteEcriBase">dictionnaire de l'identifiant du compte associé au code compte de l'écriture dupliquée</param>
        /// <param name="dicoCodesTVAEcriBase">dictionnaire des codes TVA de l'écriture dupliquée</param>
        /// <param name="listeCodesCompteSortie">liste de sortie des codes compte</param>
        /// <param name="listeCodesJournauxSortie">liste de sortie des codes journaux</param>
        /// <param name="listeCodesTVASortie">liste de sortie des codes TVA</param>
        /// <param name="dicoCodesCompteEcriBaseSortie">dictionnaire de sortie de l'identifiant du compte associé au code compte de l'écriture dupliquée</param>
        /// <param name="dicoCodesTVAEcriBaseSortie">dictionnaire des codes TVA de l'écriture dupliquée de sortie</param>
        /// <returns>résultat de la construction des listes</returns>
        private static BusinessResult CreerListeCodeMvtDuplication(Mouvement mvt, IFournisseurDonneesEcriture fournisseurDonnees,
            List<String> listeCodesCompte, List<String> listeCodesJournaux, List<String> listeCodesTVA, Dictionary<Guid, String> dicoCodesCompteEcriBase,
            Dictionary<Guid, String> dicoCodesTVAEcriBase, 
            out List<String> listeCodesCompteSortie, out List<String> listeCodesJournauxSortie, out List<String> listeCodesTVASortie, 
            out Dictionary<Guid, String> dicoCodesCompteEcriBaseSortie, out Dictionary<Guid, String> dicoCodesTVAEcriBaseSortie)
        {
            // The account codes of the line and of its counterpart are added to the lists. The VAT
            // code is added too, but only when the line's own account is found. A failed account
            // lookup therefore also skips the counterpart and VAT codes. listeCodesJournaux is
            // passed through untouched.
            var resultat = new BusinessResult();
            // Recherche des comptes généraux
            var resultatCpt = fournisseurDonnees.DonnerCompte(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, NiveauContenuCompte.Aucun);
            resultat.Merge(resultatCpt);
            if (resultatCpt.IsSuccess && resultatCpt.Value != null)
            {
                listeCodesCompte.Add(resultatCpt.Value.CompteInfosBase.Compte);
                String codeCompteEcriBase;
                // The guard avoids the exception Dictionary.Add throws on a key that is already
                // present, since the same account can appear on several lines.
                if (!dicoCodesCompteEcriBase.TryGetValue(resultatCpt.Value.Id, out codeCompteEcriBase))
                {
                    dicoCodesCompteEcriBase.Add(resultatCpt.Value.Id, resultatCpt.Value.CompteInfosBase.Compte);
                }

                // Compte de contrepartie
                if (!GuidHelper.IsNullOrEmpty(mvt.MvtInfosBase.CompteContrepartieId))
                {
                    var resultatCptContrepartie = fournisseurDonnees.DonnerCompte(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, 
                        mvt.MvtInfosBase.CompteContrepartieId.Value, NiveauContenuCompte.Aucun);
                    resultat.Merge(resultatCptContrepartie);
                    if (resultatCptContrepartie.IsSuccess && resultatCptContrepartie.Value != null)
                    {
                        listeCodesCompte.Add(resultatCptContrepartie.Value.CompteInfosBase.Compte);
                        if (!dicoCodesCompteEcriBase.TryGetValue(resultatCptContrepartie.Value.Id, out codeCompteEcriBase))
                        {
                            dicoCodesCompteEcriBase.Add(resultatCptContrepartie.Value.Id, resultatCptContrepartie.Value.CompteInfosBase.Compte);
                        }
                    }
                }

                // On remplit la liste des codes TVA
                if (!GuidHelper.IsNullOrEmpty(mvt.MvtInfosTVA.TVAId))
                {
                    // DonnerTVA takes no year id, so VAT codes are read per file, not per year.
                    var resultatCodeTVA = fournisseurDonnees.DonnerTVA(mvt.DossierId, mvt.MvtInfosTVA.TVAId.Value);
                    resultat.Merge(resultatCodeTVA);
                    if (resultatCodeTVA.IsSuccess && resultatCodeTVA.Value != null)
                    {
                        listeCodesTVA.Add(resultatCodeTVA.Value.Code);
                        String codeTVAEcriBase;
                        if (!dicoCodesTVAEcriBase.TryGetValue(resultatCodeTVA.Value.Id, out codeTVAEcriBase))
                        {
                            dicoCodesTVAEcriBase.Add(resultatCodeTVA.Value.Id, resultatCodeTVA.Value.Code);
                        }
                    }
                }
            }

            // On met à jour les valeurs de sortie
            listeCodesCompteSortie = listeCodesCompte;
            listeCodesJournauxSortie = listeCodesJournaux;
            listeCodesTVASortie = listeCodesTVA;
            dicoCodesCompteEcriBaseSortie = dicoCodesCompteEcriBase;
            dicoCodesTVAEcriBaseSortie = dicoCodesTVAEcriBase;
            return resultat;
        }
        #endregion
    }
}
