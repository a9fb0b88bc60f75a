using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    //---- declaration de classe -----
    public partial class EcritureRules
    {
        //---- code ----

        #region creationelementlielesinitialisation
        //************************************************************
        //* Creer les elements lies par code (comptes, journaux, ...)*
        //************************************************************
        public static BusinessResult<ResultatCreation> CreerElementsLiesParCode(IFournisseurDonneesEcritureEtalons fournisseurDonnees
            , Guid dossierCibleId
            , Guid exerciceId
            , List<string> comptes
            , List<string> journaux
            , List<string> tvas
            , List<CodeActivite> activites
            , List<string> quantites
            , Guid? dossierEtalonMaitreId
            , int? domaineEtalonMaitreId
            , int tailleNumeroCompteDossier)
        {
            // Returns at the first failed creation. Elements already created by earlier calls are
            // not undone here, and on that path Value is not set to the merged report.
            BusinessResult<ResultatCreation> resultat = new BusinessResult<ResultatCreation>();
            ResultatCreation creation = ResultatCreationRules.Initialiser(new ResultatCreation());

            // supprimer les doublons dans les parametres
            List<string> comptesReference = comptes.Distinct().ToList();
            List<string> journauxReference = journaux.Distinct().ToList();
            List<string> tvasReference = tvas.Distinct().ToList();
            // Distinct on CodeActivite relies on that type's equality.
            List<CodeActivite> activitesReference = activites.Distinct().ToList();
            List<string> quantitesReference = quantites.Distinct().ToList();

            // creer les comptes
            foreach (string compte in comptesReference)
            {
                // Accounts are created first, then journals, VAT codes, analytic activities and
                // quantities. Every failure is merged into resultat, which stops the sequence.
                BusinessResult<ResultatCreation> result = fournisseurDonnees.CreerCompte(dossierCibleId, exerciceId, compte, dossierEtalonMaitreId, domaineEtalonMaitreId, tailleNumeroCompteDossier);
                resultat.Merge(result);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                // fusionner les rapports des resultats
                creation = ResultatCreationRules.Fusionner(result.Value, creation);
            }

            // creer les journaux
            foreach (string journal in journauxReference)
            {
                BusinessResult<ResultatCreation> result = fournisseurDonnees.CreerJournal(dossierCibleId, exerciceId, journal, dossierEtalonMaitreId, domaineEtalonMaitreId, tailleNumeroCompteDossier);
                resultat.Merge(result);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                // fusionner les rapports des resultats
                creation = ResultatCreationRules.Fusionner(result.Value, creation);
            }

            // creer les tvas
            foreach (string tva in tvasReference)
            {
                BusinessResult<ResultatCreation> result = fournisseurDonnees.CreerTVA(dossierCibleId, exerciceId, tva, dossierEtalonMaitreId, domaineEtalonMaitreId, tailleNumeroCompteDossier);
                resultat.Merge(result);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                // fusionner les rapports des resultats
                creation = ResultatCreationRules.Fusionner(result.Value, creation);
            }

            // creer les activites
            foreach (CodeActivite activite in activitesReference)
            {
                // Activities and quantities take no account number size, unlike the three kinds
                // above.
                BusinessResult<ResultatCreation> result = fournisseurDonnees.CreerActivitesAnalytique(dossierCibleId, exerciceId, activite, dossierEtalonMaitreId, domaineEtalonMaitreId);
                resultat.Merge(result);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                // fusionner les rapports des resultats
                creation = ResultatCreationRules.Fusionner(result.Value, creation);
            }

            // creer les quantites
            foreach (string quantite in quantitesReference)
            {
                BusinessResult<ResultatCreation> result = fournisseurDonnees.CreerQuantitesAnalytique(dossierCibleId, exerciceId, quantite, dossierEtalonMaitreId, domaineEtalonMaitreId);
                resultat.Merge(result);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                // fusionner les rapports des resultats
                creation = ResultatCreationRules.Fusionner(result.Value, creation);
            }

            resultat.Value = creation;
            return resultat;
        }
        #endregion creationelementlielesinitialisation

        #region donnernoecrituredescriptionadefaut
        //***********************************************************
        //* Renvoyer l'incrément automatique du dernier N° de pièce *
        //* en fonction des règles gestion                          *
        //***********************************************************
        public virtual BusinessResult<string> DonnerDernierNoPieceUtilisable(IRepresentationEcriture representationEcriture
            , IRepresentationEcriture representationEcriturePrecedente
            , IFournisseurDonneesEcriture fournisseur
            , bool sessionIdentique)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();

            // representationEcriturePrecedente itself is dereferenced without a check. Only the
            // infos it returns may be null, and that case falls back to an empty journal id and an
            // empty piece number.
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcriture ecriture = representationEcriture.DonnerEcriture();

            IEcritureInfosBase ecritureInfosBasePrecedente = representationEcriturePrecedente.DonnerEcritureInfosBase();

            // A suggested number is returned only when the journal can be read and has
            // EstIncrementNoPiece set. In every other case Value stays null and the caller
            // proposes nothing.
            BusinessResult<Journal> resultatEcriJournal = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
            resultat.Merge(resultatEcriJournal);
            if (resultatEcriJournal.IsSuccess && resultatEcriJournal.Value != null)
            {
                if (resultatEcriJournal.Value.EstIncrementNoPiece)
                {
                    BusinessResult<ParamSaisieEcritures> resultatParamSaisieEcritures = fournisseur.DonnerParamEcriture();
                    resultat.Merge(resultatParamSaisieEcritures);

                    BusinessResult<string> resultatDossierExo = new BusinessResult<string>();
                    if (resultatParamSaisieEcritures.IsSuccess && resultatParamSaisieEcritures.Value != null)
                    {
                        Guid journalEcriturePrecedenteId = ecritureInfosBasePrecedente == null ? Guid.Empty : ecritureInfosBasePrecedente.JournalId;

                        string ecriturePrecedenteNoPiece = ecritureInfosBasePrecedente == null ? string.Empty : ecritureInfosBasePrecedente.NoPiece;

                        switch (resultatParamSaisieEcritures.Value.TypeIncrementAutoNoPiece)
                        {
                            // AUCUN writes resultat.Value directly. resultatDossierExo keeps a
                            // null Value, so the increment block below is skipped and the previous
                            // piece number is returned unchanged, or null outside the same
                            // session.
                            case TypeIncrementAutoNoPiece.Aucun:

                                resultat.Value = DonnerNumeroPieceIncrementAucun(sessionIdentique, ecriturePrecedenteNoPiece);
                                break;

                            case TypeIncrementAutoNoPiece.Journal:

                                resultatDossierExo = DonnerDernierNoPieceParJournal(ecritureInfosBase.JournalId,
                                    journalEcriturePrecedenteId, sessionIdentique, ecriture.DossierId,
                                    ecritureInfosBase.ExerciceId, ecriturePrecedenteNoPiece, fournisseur);
                                resultat.Merge(resultatDossierExo);

                                // When nothing was numbered yet in this journal, "0" is used as
                                // the base, so the increment below yields the first number.
                                if (string.IsNullOrEmpty(resultatDossierExo.Value))
                                {
                                    resultatDossierExo.Value = "0";
                                }

                                break;

                            case TypeIncrementAutoNoPiece.Exercice:
                                // GLOBAL numbers across the whole exercise, whatever the journal.
                                resultatDossierExo = fournisseur.DonnerDernierNoPieceExercice(ecriture.DossierId, ecritureInfosBase.ExerciceId);
                                resultat.Merge(resultatDossierExo);

                                // When nothing was numbered yet in the exercise, "0" is used as
                                // the base, as for JOURNAL.
                                if (string.IsNullOrEmpty(resultatDossierExo.Value))
                                {
                                    resultatDossierExo.Value = "0";
                                }
                                break;

                            default:
                                break;
                        }

                        // When the last number cannot be auto-incremented according to
                        // NumeroPiece, Value is not set by this block. For JOURNAL and GLOBAL that
                        // means no suggestion.
                        if (resultatDossierExo.IsSuccess && resultatDossierExo.Value != null)
                        {
                            NumeroPiece numeroPieceService = new NumeroPiece(resultatDossierExo.Value);

                            if (numeroPieceService.VerifierIncrementationAuto())
                            {
                                resultat.Value = numeroPieceService.IncrementerAutoNoPiece();
                            }
                        }
                    }
                }
            }

            return resultat;
        }


        //**************************************************************
        //* Renvoyer l'incrément automatique du N° de pièce "AUCUN"    *
        //* en fonction des règles gestion                             *
        //**************************************************************
        public virtual string DonnerNumeroPieceIncrementAucun(bool sessionIdentique, string numeroPieceEcriPrecedente)
        {
            string numeroPiece = null;

            // Outside the same input session no number is proposed.
            if (sessionIdentique)
            {
                numeroPiece = numeroPieceEcriPrecedente;
            }

            return numeroPiece;
        }


        //************************************************************
        //* Renvoyer l'incrément automatique du dernier N° de pièce  *
        //* par Journal en fonction des règles gestion               *
        //************************************************************
        public virtual BusinessResult<string> DonnerDernierNoPieceParJournal(Guid ecritureJournalId,
            Guid ecriturePrecedenteJournalId, bool session, Guid dossierId, Guid exerciceId, string ecriturePrecedenteNoPiece,
            IFournisseurDonneesEcriture fournisseur)
        {
            var resultat = new BusinessResult<string>();

            // Within the same session and journal the previous entry's number is reused as the base
            // without reading the journal, and the increment then follows on from it. The data
            // provider is read for a new session or another journal.
            if (session && GuidHelper.IsEqual(ecritureJournalId, ecriturePrecedenteJournalId))
            {
                resultat.Value = ecriturePrecedenteNoPiece;
            }
            else
            {
                resultat = fournisseur.DonnerDernierNoPieceJournal(dossierId, exerciceId, ecritureJournalId);
            }

            return resultat;
        }
        #endregion donnernoecrituredescriptionadefaut


        #region estrataucomptant
        //*************************
        //* Est Tva ratache Auto  *
        //*************************
        public static BusinessResult<bool> EstTVARatacheAutoLiquidation(Guid dossierId, Guid tvaId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            // recuperer la tva
            BusinessResult<TVA> resultatTVA = fournisseur.DonnerTVA(dossierId, tvaId);
            resultat.Merge(resultatTVA);
            if (resultat.IsSuccess && resultatTVA.Value != null)
            {
                // determiner si la TVA est du type Rattache Auto.
                resultat.Value = TVARules.EstTVARatacheAutoLiquidation(resultatTVA.Value);
            }
            return resultat;
        }
        #endregion estrataucomptant

        #region estjnlmodifiedelettrage
        //***********************************************
        //* Determine si les 2 journaux modifies sont   * 
        //* de classe differente et peuvent etre        *
        //* delettres.                                  *
        //***********************************************
        public static BusinessResult<bool> EstJnlModifiePourDelettrage(Guid dossierId
            , Guid ancienExerciceId
            , Guid ancienJournalId
            , Guid exerciceId
            , Guid journalId
            , IFournisseurDonneesEcriture fournisseur)
        {
            // The result is false when the journal did not change or when either journal cannot be
            // read.
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            // si le journal est modifie
            if (!GuidHelper.IsEqual(ancienJournalId, journalId))
            {
                // lecture de l'ancien journal
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> resultatAncienJournal = fournisseur.DonnerJournal(dossierId, ancienExerciceId, ancienJournalId);
                resultat.Merge(resultatAncienJournal);
                if (resultat.IsSuccess && resultatAncienJournal != null && resultatAncienJournal.Value != null)
                {
                    // lecture du nouveau journal
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> resultatNouveauJournal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
                    resultat.Merge(resultatNouveauJournal);
                    if (resultat.IsSuccess && resultatNouveauJournal.Value != null)
                    {
                        // on ne peut delettrer que si les journaux sont de classe differentes :
                        // achat et credit, vente et debit
                        resultat.Value = (resultatAncienJournal.Value.ClasseEcriture == ClasseEcriture.Achat || resultatAncienJournal.Value.ClasseEcriture == ClasseEcriture.Credit)
                            && (resultatNouveauJournal.Value.ClasseEcriture == ClasseEcriture.Debit || resultatNouveauJournal.Value.ClasseEcriture == ClasseEcriture.Vente);
                    }
                }
            }

            return resultat;
        }
        #endregion estjnlmodifiedelettrage


        #region modeleecritureouimpactdate
        //************************************************
        //* Calcul de la prochaine date d'échéance       *
        //* du modèle selon la périodicité               *
        //************************************************
        public static SaisieEcrituresInfosAnnexesModele CalculerDateEcheanceModele(EcritureModeleDescription modeleDescription, Guid dossierId)
        {
            SaisieEcrituresInfosAnnexesModele saisieEcrituresAnnexeModele = new SaisieEcrituresInfosAnnexesModele();
            saisieEcrituresAnnexeModele.DossierId = modeleDescription.IdDossier;
            saisieEcrituresAnnexeModele.ModeleId = modeleDescription.Id;

            // No due date is computed when the template belongs to another dossier than the one
            // being entered, or when it runs only once. The flag stays false and DateEcheance
            // stays null.
            if (!GuidHelper.IsEqual(modeleDescription.IdDossier, dossierId) || modeleDescription.Periodicite == PeriodiciteEcritureModele.UneFois)
            {
                saisieEcrituresAnnexeModele.EstDateEcheanceAMettreAJour = false;
                return saisieEcrituresAnnexeModele;
            }

            // Every periodicity except DATEPAIE and HEBDOMADAIRE needs a positive JourEcheance1.
            // The switch below reads JourEcheance1.Value without checking it, so this guard must
            // stay before the switch.
            if ((modeleDescription.Periodicite != PeriodiciteEcritureModele.DATEPAIE
                    && modeleDescription.Periodicite != PeriodiciteEcritureModele.Hebdomadaire)
                && (!modeleDescription.JourEcheance1.HasValue
                    || modeleDescription.JourEcheance1.Value <= 0))
            {
                saisieEcrituresAnnexeModele.EstDateEcheanceAMettreAJour = false;
                return saisieEcrituresAnnexeModele;
            }

            // BIMENSUELLE also needs a positive JourEcheance2, because its first branch reads
            // JourEcheance2.Value.
            if (modeleDescription.Periodicite == PeriodiciteEcritureModele.Bimensuelle
                && (!modeleDescription.JourEcheance2.HasValue
                    || modeleDescription.JourEcheance2.Value <= 0))
            {
                saisieEcrituresAnnexeModele.EstDateEcheanceAMettreAJour = false;
                return saisieEcrituresAnnexeModele;
            }

            // The next due date must exist and pass the SQL date check. All new dates are derived
            // from it, so an invalid one would be stored as the new due date.
            if (!modeleDescription.ProchaineEcheance.HasValue
                || !DateHelper.SqlDateTimeValidate(modeleDescription.ProchaineEcheance.Value))
            {
                saisieEcrituresAnnexeModele.EstDateEcheanceAMettreAJour = false;
                return saisieEcrituresAnnexeModele;
            }
            DateTime currentDate = modeleDescription.ProchaineEcheance.Value;

            // The flag is set to true before the switch. Only the default case turns it back to
            // false.
            saisieEcrituresAnnexeModele.EstDateEcheanceAMettreAJour = true;

            switch (modeleDescription.Periodicite)
            {
                // For DATEPAIE the flag stays true while the date is null, so the caller clears
                // the stored due date instead of keeping the old one.
                case PeriodiciteEcritureModele.DATEPAIE:
                    //La date d'échéance pour la date de paie doit être à null
                    saisieEcrituresAnnexeModele.DateEcheance = null;
                    break;
                // HEBDOMADAIRE does not use JourEcheance1. It is exempted from the guard above for
                // that reason.
                case PeriodiciteEcritureModele.Hebdomadaire:
                    //daté d'échéance + 7 jours
                    saisieEcrituresAnnexeModele.DateEcheance = currentDate.AddDays(7);
                    break;

                // The two tests below are exclusive because currentDate is not changed between
                // them. A day up to JourEcheance1 moves the due date to JourEcheance2 of the same
                // month. A later day moves it to JourEcheance1 of the next month.
                case PeriodiciteEcritureModele.Bimensuelle:

                    // JourEcheance1 is a nullable int, so this is a lifted comparison. The guard
                    // above has already ensured it has a value here.
                    if (currentDate.Day <= modeleDescription.JourEcheance1)
                    {
                        // soit la nouvelle date est le même mois
                        //choix du 15 (jourecheance2) pour le mois courant (ex: 09/02 -> 15/02/2016)
                        saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddDays(modeleDescription.JourEcheance2.Value - 1);

                        //si la date dépasse la fin du mois courant -> sélection du dernier jour du mois courant
                        if (saisieEcrituresAnnexeModele.DateEcheance.Value.Month != currentDate.Month)
                        {
                            //soit on tombe au début du mois d'aprés seulement
                            //ex: choix du 31 pour une date courante dans le mois de fevrier -> on obtient 03/03/2016
                            //on choisi alors l'échéance au 28/02/2016
                            saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(1).AddDays(-1);
                        }
                    }

                    // The end-of-month clamp below works from the first day of the current month
                    // plus 2 months minus 1 day. For example, 18/02/2016 with JourEcheance1 = 31
                    // gives 01/03 + 30 days = 31/03/2016, which is still March, so no clamp
                    // applies. With JourEcheance1 = 31 and a current date in March, 01/04 + 30
                    // days = 01/05, which is clamped to 30/04.
                    if (currentDate.Day > modeleDescription.JourEcheance1)
                    {
                        var firstOfNextDate = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(1);

                        //soit la nouvelle date est le mois d'aprés et c'est le 1er jour des 2
                        //-> on choisi alors l'échéance au 1er (jourecheance1) du mois d'aprés (ex: 18/02 -> 01/03/2016)
                        saisieEcrituresAnnexeModele.DateEcheance = firstOfNextDate.AddDays(modeleDescription.JourEcheance1.Value - 1);

                        //si la date dépasse la fin du mois d'aprés -> sélection du dernier jour du mois
                        if (saisieEcrituresAnnexeModele.DateEcheance.Value.Month != firstOfNextDate.Month)
                        {
                            //soit on tombe au début du mois d'aprés de l'aprés jours là
                            //ex: choix du 31 pour une date courante dans le mois de fevrier -> on obtient 03/04/2016
                            //on choisi alors l'échéance au 31/03/2016
                            saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(2).AddDays(-1);
                        }
                    }

                    break;

                // Working from the first of the month avoids the clamping that AddMonths applies
                // to the current day. The target day is then added as a number of days. For
                // example, 10/01/2016 with JourEcheance1 = 31 gives 01/02/2016 + 30 days =
                // 02/03/2016. The month differs from February, so the due date becomes 29/02/2016.
                case PeriodiciteEcritureModele.Mensuelle:
                    var currentMonth = new DateTime(currentDate.Year, currentDate.Month, 1);
                    var nextMonth = currentMonth.AddMonths(1);

                    //ajouter le nombre de jour à la date ok
                    //est-ce que Datej.mois = Date.Mois
                    saisieEcrituresAnnexeModele.DateEcheance = nextMonth.AddDays(modeleDescription.JourEcheance1.Value - 1);

                    // The overflow test compares against the target month. The replacement date is
                    // the first of the current month plus 2 months minus 1 day, which is the last
                    // day of the target month.
                    if (saisieEcrituresAnnexeModele.DateEcheance.Value.Month != nextMonth.Month)
                    {
                        //si on tombe le mois d'aprés du mois d'aprés (ex 31/02 -> 03/03)
                        //choisir le dernier jour du mois d'aprés pour date echeance
                        // nouvelle echeance est le 01 du mois courant + 2 = 01/03/2016 - 1 = (28 ou 29)/02/2016
                        saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(2).AddDays(-1);
                    }
                    break;

                // Same pattern as MENSUELLE, two months ahead. For example, 15/01/2016 with day 31
                // gives 01/03 + 30 days = 31/03/2016, which needs no clamp. From 15/02/2016, 01/04
                // + 30 days = 01/05, which is clamped to 30/04/2016.
                case PeriodiciteEcritureModele.Bimestrielle:
                    //pour la périodicité tous les 2 mois
                    var currentMonthPerBimestrial = new DateTime(currentDate.Year, currentDate.Month, 1);
                    var monthPerBimestrial = currentMonthPerBimestrial.AddMonths(2);

                    //ajouter le nombre de jour au mois de l'échéance
                    saisieEcrituresAnnexeModele.DateEcheance = monthPerBimestrial.AddDays(modeleDescription.JourEcheance1.Value - 1);
                    if (saisieEcrituresAnnexeModele.DateEcheance.Value.Month != monthPerBimestrial.Month)
                    {
                        //si on dépasse la fin du mois de l'échéance
                        //choisir le dernier jour de ce mois pour date echeance
                        saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(3).AddDays(-1);
                    }
                    break;

                // Same pattern, three months ahead. The clamp adds 4 months and subtracts 1 day,
                // giving the last day of the target month.
                case PeriodiciteEcritureModele.Trimestrielle:
                    //pour la périodicté tous les 3 mois
                    var currentMonthPerTrimestrial = new DateTime(currentDate.Year, currentDate.Month, 1);
                    var twoAfterCurrentMonth = currentMonthPerTrimestrial.AddMonths(3);

                    //ajouter le nombre de jour à la date ok
                    //est-ce que Datej.mois = Date.Mois
                    saisieEcrituresAnnexeModele.DateEcheance = twoAfterCurrentMonth.AddDays(modeleDescription.JourEcheance1.Value - 1);
                    if (saisieEcrituresAnnexeModele.DateEcheance.Value.Month != twoAfterCurrentMonth.Month)
                    {
                        //si on tombe le mois d'aprés du mois d'aprés (ex 31/02 -> 03/03)
                        //choisir le dernier jour du mois d'aprés pour date echeance
                        // nouvelle echeance est le 01 du mois courant + 4 = 01/04/2016 - 1 = 31/03/2016
                        saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(4).AddDays(-1);
                    }
                    break;

                // Same pattern, six months ahead. The clamp adds 7 months and subtracts 1 day.
                case PeriodiciteEcritureModele.Semestrielle:
                    //pour la périodicte tous les 6 mois
                    var currentMonthPerSemestrial = new DateTime(currentDate.Year, currentDate.Month, 1);
                    var monthPerSemestriel = currentMonthPerSemestrial.AddMonths(6);

                    //ajouter le nombre de jour à la date ok
                    //est-ce que Datej.mois = Date.Mois
                    saisieEcrituresAnnexeModele.DateEcheance = monthPerSemestriel.AddDays(modeleDescription.JourEcheance1.Value - 1);
                    if (saisieEcrituresAnnexeModele.DateEcheance.Value.Month != monthPerSemestriel.Month)
                    {
                        //si on tombe le mois d'aprés du mois d'aprés (ex 31/02 -> 03/03)
                        //choisir le dernier jour du mois d'aprés pour date echeance
                        // nouvelle echeance est le 01 du mois courant + 7 = 01/09/2016 - 1 = 31/08/2016
                        saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(7).AddDays(-1);
                    }
                    break;

                // Same pattern, twelve months ahead. Starting from the first of the month keeps a
                // current date of 29/02 from shifting the base. For example, the current month
                // 02/2016 with day 30 gives 01/02/2017 + 29 days = 03/03/2017, which is clamped to
                // 28/02/2017.
                case PeriodiciteEcritureModele.Annuelle:
                    var currentMonthPerAnnual = new DateTime(currentDate.Year, currentDate.Month, 1);
                    var monthPerAnnel = currentMonthPerAnnual.AddMonths(12);

                    //ajouter le nombre de jour à la date ok
                    //est-ce que Datej.mois = Date.Mois
                    saisieEcrituresAnnexeModele.DateEcheance = monthPerAnnel.AddDays(modeleDescription.JourEcheance1.Value - 1);
                    if (saisieEcrituresAnnexeModele.DateEcheance.Value.Month != monthPerAnnel.Month)
                    {
                        //si on tombe le mois d'aprés du mois d'aprés (ex 31/02 -> 03/03)
                        //choisir le dernier jour du mois d'aprés pour date echeance
                        // nouvelle echeance est le 01 du mois courant + 13 = 01/03/2017 - 1 = 28/02/2017
                        saisieEcrituresAnnexeModele.DateEcheance = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(13).AddDays(-1);
                    }
                    break;

                // Any periodicity not handled above leaves DateEcheance null and turns the update
                // flag off again.
                default:
                    saisieEcrituresAnnexeModele.EstDateEcheanceAMettreAJour = false;
                    break;
            }

            return saisieEcrituresAnnexeModele;
        }
        #endregion

        #region codesmetiers
        //***********************************************************************************
        //* Extrait les codes metiers (compte, journal, tva, code analytique et quantite)   * 
        //* de l'ecriture modele                                                            *
        //***********************************************************************************
        public static void ExtraireCodesMetiersConcepts(EcritureModeleDescription modeleEtalon
            , out List<string> codesComptes
            , out List<string> codesJournaux
            , out List<string> codesTVAs
            , out List<CodeActivite> codesActivites
            , out List<string> codesQuantites)
        {
            // initialisation
            codesComptes = new List<string>();
            codesJournaux = new List<string>();
            codesTVAs = new List<string>();
            codesActivites = new List<CodeActivite>();
            codesQuantites = new List<string>();

            // le compte de contrepartie
            if (!string.IsNullOrEmpty(modeleEtalon.EcritureLiee.CompteContrepartieCode))
            {
                codesComptes.Add(modeleEtalon.EcritureLiee.CompteContrepartieCode);
            }

            // le journal
            if (!string.IsNullOrEmpty(modeleEtalon.EcritureLiee.JournalCode))
            {
                codesJournaux.Add(modeleEtalon.EcritureLiee.JournalCode);
            }


            // pour chaque mouvement du modele
            foreach (MouvementModele mouvement in modeleEtalon.EcritureLiee.ListeMouvementModele)
            {
                // le compte
                if (!string.IsNullOrEmpty(mouvement.CompteNumero))
                {
                    codesComptes.Add(mouvement.CompteNumero);
                }

                // la tva
                if (!string.IsNullOrEmpty(mouvement.TVACode))
                {
                    codesTVAs.Add(mouvement.TVACode);
                }

                // pour chaque affectation analytique du mouvement du modele
                foreach (AffectationAnalytiqueMvtModele affectation in mouvement.ListeAffectationAnalytique)
                {
                    // l'activite
                    CodeActivite codeActivite = new CodeActivite();
                    codeActivite.Code = affectation.CodeActivite;
                    codeActivite.Decoupe = affectation.CodeDecoupe;

                    // Masked activity codes are not collected, so no element is created for them.
                    if (!EnumerableHelper.IsNullOrEmpty(codeActivite.Code) && !CodeActiviteRules.EstCodeMasque(codeActivite))
                    {
                        codesActivites.Add(codeActivite);
                    }

                    // la quantite
                    if (!EnumerableHelper.IsNullOrEmpty(affectation.CodeQuantite))
                    {
                        codesQuantites.Add(affectation.CodeQuantite);
                    }
                }
            }
        }
        #endregion

        //***********************************************************************************
        //* Rechercher la liste des tvas de tiers à supprimer a partir de 2 listes :            *
        //* - Une liste des mouvements existants avant la modification                        *
        //* - Une liste des mouvements à modifier                                         *
        //***********************************************************************************
        public static BusinessResult<List<Guid>> DonneListeTVATiersASupprimer(List<Mouvement> listeMouvementsOrigine, List<Mouvement> listeMouvementAjoutes, List<Mouvement> listeMouvementModifies, List<Guid> listeMouvementIdSupprimes, IFournisseurDonneesEcriture fournisseur, List<Ecriture> listeEcritureOrigine)
        {

            BusinessResult<List<Guid>> resultat = new BusinessResult<List<Guid>>();

            List<Guid> listeTvaTiersASupprimer = new List<Guid>();
            // Movements are grouped by entry so that each call to the five-argument overload sees
            // only one entry's movements.
            foreach (Guid ecritureId in listeEcritureOrigine.Select(e => e.Id))
            {
                // les anciens mouvements de l'écriture
                List<Mouvement> listeAnciensMouvements = listeMouvementsOrigine.Where(m => GuidHelper.IsEqual(m.MvtInfosBase.EcritureId, ecritureId)).ToList();
                // les mouvements ajoutés par l'utilisateur
                List<Mouvement> listeMouvementsAAjouter = listeMouvementAjoutes.Where(m => GuidHelper.IsEqual(m.MvtInfosBase.EcritureId, ecritureId)).ToList();
                // les nouveaux mouvements de l'écriture
                List<Mouvement> listeNouveauxMouvements = listeMouvementModifies.Where(m => GuidHelper.IsEqual(m.MvtInfosBase.EcritureId, ecritureId)).ToList();
                // les suppressions
                List<Guid> listeMouvementsASupprimer = listeMouvementIdSupprimes.Intersect(listeAnciensMouvements.Select(m => m.Id)).ToList();
                BusinessResult<List<Guid>> resultatListeTvaTiersASupprimer = DonneListeTVATiersASupprimer(listeAnciensMouvements, listeMouvementsAAjouter, listeNouveauxMouvements, listeMouvementsASupprimer, fournisseur);
                // A failure for one entry is merged, but the loop continues. The ids from
                // successful entries are still returned, together with the failure.
                resultat.Merge(resultatListeTvaTiersASupprimer);
                if(resultatListeTvaTiersASupprimer.IsSuccessAndNotNull)
                {
                    listeTvaTiersASupprimer.AddRange(resultatListeTvaTiersASupprimer.Value);
                }
            }

            resultat.Value = listeTvaTiersASupprimer;
            return resultat;
        }


    }
}
