using System;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    ///   Règles spécifiques liées aux journaux.
    /// </summary>
    public static class JournalRules
    {
        /// <summary>
        /// Initialise un journal en appliquant les règles de création par défaut pour l'exercice en cours.
        /// </summary>
        /// <param name="jnl">Infirmations relatives au journal à créer</param>
        /// <param name="frn">Fournisseur de données associé au paramétrage des journaux.</param>
        /// <returns>Résultat de l'initialisation du journal par les règles de gestion propre à l'exercice en cours.</returns>
        public static BusinessResult InitialiserRules(IJournalInitialiserRules jnl, IFournisseurDonneesParametrageJournal frn)
        {
            var result = new BusinessResult();

            // Defaults applied before any data access, so they are set even when the result
            // returned is a failure.
            jnl.ClasseEcriture = ClasseEcriture.Mixte;

            jnl.EstMensuel = false;
            jnl.EstIncrementNoPiece = true;
            jnl.EstArretNoPiece = true;
            jnl.EstArretDateFacture = true;
            jnl.EstArretDateEcheance = false;

            // The end of the last closed fiscal year is fetched first; if that fetch fails, the
            // start of the first year is never asked for and DateCloture keeps its previous value.
            var resultLastPeriodeClosed = frn.DonnerDateFinDernierExerciceClos();
            result.Merge(resultLastPeriodeClosed);

            if (result.IsSuccess)
            {
                var resultPremierePeriodeOuvert = frn.DonnerDateDebutPremierExercice();
                result.Merge(resultPremierePeriodeOuvert);
                if (result.IsSuccess)
                {
                    // Both values may be null; DonnerDateCloture then falls back in turn, so this
                    // line never leaves DateCloture unset once both fetches succeed.
                    jnl.DateCloture = DonnerDateCloture(resultLastPeriodeClosed.Value, resultPremierePeriodeOuvert.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Initialiser un journal en fonction des  données fournies
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="codeJournal">Code du journal</param>
        /// <param name="dateCloture">Date de clôture</param>
        public static Journal InitialiserJournal(Guid dossierId, Guid exerciceId, string codeJournal, DateTime dateCloture)
        {
            var newJnl = new Journal
            {
                ExerciceId = exerciceId,
                Id = Guid.NewGuid(),
                DossierId = dossierId,
                Code = codeJournal,
                DateCloture = dateCloture,
                ClasseEcriture = ClasseEcriture.Mixte,
                CptContrepartieId = null,
                DernierNoPiece = null,
                EstArretDateEcheance = false,
                EstArretDateFacture = true,
                EstArretNoPiece = true,
                EstIncrementNoPiece = true,
                EstMensuel = false,
                TypeExtourne = null,
                TypeJournal = TypeJournal.Standard
            };

            return newJnl;
        }

        /// <summary>
        /// Donne une date de clôture en fonction des données fournies
        /// </summary>
        /// <param name="dateFinDernierExerciceClos">Date de fin de dernier exercice clos</param>
        /// <param name="dateDebutPremierExerciceOuvert">Date de debut de premier d'exercice ouvert</param>
        /// <returns>Date de clôture</returns>
        public static DateTime DonnerDateCloture(DateTime? dateFinDernierExerciceClos, DateTime? dateDebutPremierExerciceOuvert)
        {
            // Falls back to the current local date and time, with its time part, when neither
            // fiscal-year date is known.
            var dateCloture = DateTime.Now;

            if (dateFinDernierExerciceClos.HasValue)
            {
                // The end of the last closed year wins over the open year, even when both are
                // known.
                dateCloture = dateFinDernierExerciceClos.Value;
            }
            else if (dateDebutPremierExerciceOuvert.HasValue)
            {
                // With no closed year, the journal is closed on the day before the first open year
                // starts; a year starting 2024-01-01 gives 2023-12-31.
                dateCloture = dateDebutPremierExerciceOuvert.Value.AddDays(-1);
            }

            return dateCloture;
        }

        /// <summary>
        /// Donne une date de clôture en fonction des données fournies
        /// </summary>
        /// <param name="dernierExerciceClos">Dernier exercice clos</param>
        /// <param name="premierExerciceOuvert">Premier exercice ouvert</param>
        /// <returns>Date de clôture</returns>
        public static DateTime DonnerDateCloture(Exercice dernierExerciceClos, Exercice premierExerciceOuvert)
        {
            // Either fiscal year may be null; a missing one is passed on as a null date so the
            // overload above chooses the fallback.
            DateTime? debutExercice = null;
            if (premierExerciceOuvert!=null)
            {
                debutExercice = premierExerciceOuvert.DtDeb;
            }

            DateTime? finExercice = null;
            if (dernierExerciceClos!=null)
            {
                finExercice = dernierExerciceClos.DtFin;
            }

            return DonnerDateCloture(finExercice, debutExercice);
        }

        /// <summary>
        /// Contrôle la validité d'un journal lors d'un import.
        /// </summary>
        /// <param name="jnl">Journal</param>
        public static BusinessResult ControlerJournalRulesImport(Journal jnl)
        {
            // On import the code is checked but the reversal type is corrected in place instead of
            // rejected, so an imported journal with an inconsistent reversal type still passes.
            BusinessResult resReturn = ControlerCodeJournal(jnl);

            ControlerTypeExtourneImport(jnl);

            return resReturn;
        }

        /// <summary>
        /// Contrôle la validité d'un journal
        /// </summary>
        /// <param name="jnl">Informations relatives au journal à contrôler</param>
        public static BusinessResult ControlerJournalRules(IJournalRules jnl)
        {
            BusinessResult resReturn = new BusinessResult();

            resReturn.Merge(ControlerCodeJournal(jnl));

            // Reversal and opening-stock journals must carry a reversal type; every other type
            // must leave it empty. Both directions report an error rather than correcting the
            // value.
            if (jnl.TypeJournal.Equals(TypeJournal.Extourne) || jnl.TypeJournal.Equals(TypeJournal.Stock))
            {
                // si le type de journal est extourne automatique ou initial stock
                // le type d'extourne doit obligatoirement être mensuel ou annuel
                if (!jnl.TypeExtourne.HasValue)
                {
                    resReturn.Violations.Add(BusinessErrorKindsCompta.Journaux.ErreurTypeExtourneJournalAbsent, BusinessViolationLevel.Error, BusinessErrorResCompta.Journaux.TypeExtourneAbsent);
                }
            }
            else
            {
                // le type journal n'est pas extourne, le type d'extourne doit être vide
                if (jnl.TypeExtourne.HasValue)
                {
                    resReturn.Violations.Add(BusinessErrorKindsCompta.Journaux.ErreurTypeExtourneJournalIncorrect, BusinessViolationLevel.Error, BusinessErrorResCompta.Journaux.TypeExtourneIncorrect);
                }
            }

            return resReturn;
        }

        /// <summary>
        /// Contrôle la validité du code journal
        /// </summary>
        /// <param name="jnl">Informations relatives au journal à contrôler</param>
        private static BusinessResult ControlerCodeJournal(IJournalRules jnl)
        {
            BusinessResult resReturn = new BusinessResult();

            // Code is required; an empty code stops here and the pattern check below is skipped,
            // so only one violation is ever reported.
            if (string.IsNullOrEmpty(jnl.Code))
            {
                resReturn.Violations.Add(BusinessErrorKindsCompta.Journaux.ErreurCodeJournalAbsent, BusinessViolationLevel.Error, BusinessErrorResCompta.Journaux.CodeObligatoire);
            }
            else if (!Regex.IsMatch(jnl.Code, "^[0-9A-Z]{1," + CodeLongueurMaximale + "}$", RegexOptions.None, Constants.RegexDefaultMatchTimeout))
            {
                resReturn.Violations.Add(BusinessErrorKindsCompta.Journaux.ErreurCodeJournalIncorrect, BusinessViolationLevel.Error, BusinessErrorResCompta.Journaux.CodeIncorrect);
            }

            return resReturn;
        }

        /// <summary>
        /// contrôler le type d'extourne sur le journal lors de l'import
        /// </summary>
        /// <param name="jnl">journal</param>
        private static void ControlerTypeExtourneImport(Journal jnl)
        {
            // Ajout ou correction du type d'extourne 
            // Si type journal est STI ou EXA et TypeExtourne est null 
            // alors valeur par défaut (annuel si STI, mensuel si EXA), sinon aucun type d'extourne
            if ((jnl.TypeJournal.Equals(TypeJournal.Extourne) || jnl.TypeJournal.Equals(TypeJournal.Stock)) && !jnl.TypeExtourne.HasValue ||
                !jnl.TypeJournal.Equals(TypeJournal.Extourne) && !jnl.TypeJournal.Equals(TypeJournal.Stock) && jnl.TypeExtourne.HasValue)
            {
                // For reversal and opening-stock journals this fills in the default; for any other
                // type it returns null, which clears the stray value.
                jnl.TypeExtourne = DonnerTypeExtourneParDefaut(jnl.TypeJournal);
            }

        }

        /// <summary>
        /// Possède un journal de classe d'écriture spécifique?
        /// </summary>
        /// <param name="listeJournal">Liste des journaux du dossier</param>
        /// <param name="typeJournal">Type de journal à tester</param>
        public static bool PossedeJournalClasseSpecifique(System.Collections.Generic.List<Journal> listeJournal, TypeJournal typeJournal)
        {
            // Returns on the first journal of the given type; an empty list gives false.
            foreach (Journal journal in listeJournal)
            {
                if (journal.TypeJournal.Equals(typeJournal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Contrôle le libellé du journal
        /// </summary>
        /// <param name="jnl">journal</param>
        public static BusinessResult ControlerLibelleJournal(IJournalRules jnl)
        {
            BusinessResult resReturn = new BusinessResult();
            // Only null or empty is rejected; a label of spaces only is accepted.
            if (string.IsNullOrEmpty(jnl.Libelle))
            {
                resReturn.Violations.Add(BusinessErrorKindsCompta.Journaux.ErreurLibelleJournalAbsent, BusinessViolationLevel.Error, BusinessErrorResCompta.Journaux.LibelleObligatoire);
            }
            return resReturn;
        }

        /// <summary>
        /// Dupliquer un journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <param name="exerciceId">Identifiant d'exo courant</param>
        /// <param name="journalId">Identifiant du journal à créer</param>
        /// <param name="journalADupliquer">Journal à dupliquer</param>
        public static Journal DupliquerJournal(Guid dossierId, Guid exerciceId, Guid journalId, Journal journalADupliquer)
        {
            // Copies both the fields shared across years and those tied to a fiscal year.
            return DupliquerJournal(dossierId, exerciceId, journalId, journalADupliquer, true, true);
        }

        /// <summary>
        /// Dupliquer un journal d'exo
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <param name="exerciceId">Identifiant d'exo courant</param>
        /// <param name="journalId">Identifiant du journal à créer</param>
        /// <param name="journalADupliquer">Journal à dupliquer</param>
        public static Journal DupliquerJournalExo(Guid dossierId, Guid exerciceId, Guid journalId, Journal journalADupliquer)
        {
            // Copies only the fiscal-year fields, so Code, Libelle and CptContrepartieId stay
            // unset on the new journal.
            return DupliquerJournal(dossierId, exerciceId, journalId, journalADupliquer, false, true);
        }

        private static Journal DupliquerJournal(Guid dossierId, Guid exerciceId, Guid journalId, Journal journalADupliquer, bool valoriserDonneesHorsExo, bool valoriserDonneesAvecExo)
        {
            // Always a new instance; the source journal is only read here.
            Journal jnl = new Journal();

            if (valoriserDonneesHorsExo)
            {
                // Identity and dossier are set even when the source is null, so a null source
                // yields an empty journal with its keys.
                AlimenterJournal(dossierId, journalId, jnl, journalADupliquer);
            }

            if (valoriserDonneesAvecExo)
            {
                // Runs after AlimenterJournal, so Id and DossierId are written again with the same
                // values, and ExerciceId is added.
                AlimenterJournalExo(dossierId, exerciceId, journalId, jnl, journalADupliquer);
            }

            return jnl;
        }

        private static Journal AlimenterJournal(Guid dossierId, Guid journalId, Journal journalCible, Journal JournalSource)
        {
            journalCible.Id = journalId;
            journalCible.DossierId = dossierId;

            if (JournalSource != null)
            {
                journalCible.Code = JournalSource.Code;
                journalCible.CptContrepartieId = JournalSource.CptContrepartieId;
                journalCible.Libelle = JournalSource.Libelle;
            }
            return journalCible;
        }

        private static Journal AlimenterJournalExo(Guid dossierId, Guid exerciceId,  Guid journalId, Journal journalCible, Journal JournalSource)
        {
            journalCible.DossierId = dossierId;
            journalCible.ExerciceId = exerciceId;
            journalCible.Id = journalId;

            if (JournalSource != null)
            {
                journalCible.ClasseEcriture = JournalSource.ClasseEcriture;
                journalCible.DateCloture = JournalSource.DateCloture;
                // The last piece number is copied as is here, unlike DupliquerJournaExo, which
                // clears it.
                journalCible.DernierNoPiece = JournalSource.DernierNoPiece;
                journalCible.EstArretDateEcheance = JournalSource.EstArretDateEcheance;
                journalCible.EstArretDateFacture = JournalSource.EstArretDateFacture;
                journalCible.EstArretNoPiece = JournalSource.EstArretNoPiece;
                journalCible.EstIncrementNoPiece = JournalSource.EstIncrementNoPiece;
                journalCible.EstMensuel = JournalSource.EstMensuel;
                journalCible.TypeExtourne = JournalSource.TypeExtourne;
                journalCible.TypeJournal = JournalSource.TypeJournal;
            }
            return journalCible;
        }

        /// <summary>
        /// Définit le droit de modification du paramétrage des journaux.
        /// </summary>
        /// <param name="periode">Période en cours.</param>
        public static RightType DroitModificationParametrageJournaux(Periode periode)
        {
            // With no current period the settings are read-only, same as for a closed period.
            return (periode == null || periode.EtatPeriodeId == EtatPeriode.Close) ? RightType.ReadOnly : RightType.Update;
        }

        /// <summary>
        /// Définit le droit de modification du paramétrage du libellé du journal.
        /// </summary>
        /// <param name="periode">Période en cours.</param>
        /// <param name="libelleJournal">Libellé du journal.</param>
        public static RightType DroitModificationParametrageLibelle(Periode periode, string libelleJournal)
        {
            // In a closed period the label may still be edited only while it is blank, so a
            // missing label can be filled once. A null period throws here, unlike
            // DroitModificationParametrageJournaux.
            if (periode.EtatPeriodeId.Equals(EtatPeriode.Ouverte) ||
                periode.EtatPeriodeId.Equals(EtatPeriode.Close) && string.IsNullOrWhiteSpace(libelleJournal))
            {
                return RightType.Update;
            }

            return RightType.ReadOnly;
        }

        /// <summary>
        /// Vérifie s'il est possible de modifier le paramétrage des journaux.
        /// </summary>
        /// <param name="periode">Période en cours.</param>
        public static BusinessResult PeutModifierParametrageJournaux(Periode periode)
        {
            var result = new BusinessResult();
            // Same test as ControlerParametrageJournauxModifiable, but this one only warns while
            // that one reports an error and blocks.
            if (!EstExerciceModifiable(periode))
            {
                result.AddWarning(BusinessErrorKindsCompta.Journaux.WarningExerciceClos,
                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageExerciceClos");
            }

            return result;
        }

        /// <summary>
        /// Vérifie si le paramétrage des journaux est modifiable
        /// </summary>
        /// <param name="periode">Période en cours</param>
        public static BusinessResult ControlerParametrageJournauxModifiable(Periode periode)
        {
            var result = new BusinessResult();
            if (!EstExerciceModifiable(periode))
            {
                result.AddError(BusinessErrorKindsCompta.Journaux.WarningExerciceClos,
                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageExerciceClos");
            }

            return result;
        }

        private static bool EstExerciceModifiable(Periode periode)
        {
            // A null period counts as not modifiable.
            return periode != null && periode.EtatPeriodeId != EtatPeriode.Close;
        }

        /// <summary>
        /// Retrourne le type d'extourne par défaut
        /// </summary>
        /// <param name="typeJournal">le type du journal</param>
        /// <returns>type d'extourne ou null si le type de journal n'est pas ex ou st</returns>
        public static TypeExtourne? DonnerTypeExtourneParDefaut(TypeJournal typeJournal)
        {
            if (typeJournal == TypeJournal.Extourne)
            {
                return TypeExtourne.Mensuel;
            }
            if (typeJournal == TypeJournal.Stock)
            {
                return TypeExtourne.Annuel;
            }
            return null;
        }

        /// <summary>
        /// Controle l'unicité du code journal.
        /// </summary>
        /// <param name="codeAAjouter">Code saisi.</param>
        /// <param name="listeCode">Liste des codes d'un dossier.</param>
        public static BusinessResult ControlerCodeJournalUnique(string codeAAjouter, System.Collections.Generic.IEnumerable<string> listeCode)
        {
            BusinessResult result = new BusinessResult();
            // Comparison is ordinal and case-sensitive; one error is added per matching code, so a
            // duplicated list entry yields several errors.
            foreach (string code in listeCode)
            {
                if (string.Equals(codeAAjouter, code))
                {
                    result.AddError(BusinessErrorKindsCompta.Journaux.ErreurCodeJournalExistant, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageCodeUnique");
                }
            }

            return result;
        }

        /// <summary>
        /// Détermine quelles sont les classes d'écriture que l'utilisateur peut utiliser en fonction des préférences de l'étalon
        /// </summary>
        /// <param name="listeClasseEcriture">toutes les classes d'écriture utilisables sur un journal.</param>
        /// <param name="prefGenerales">Les préférences.</param>
        public static System.Collections.Generic.IEnumerable<ClasseEcriture> DonnerListeClasseEcritureUtilisables(
            System.Collections.Generic.IEnumerable<ClasseEcriture> listeClasseEcriture,
            CO_PrefGenerale prefGenerales)
        {
            bool utiliseJournauxAvecSDEA = false;
            bool utiliseJournauxAvecOA = false;

            // A null preference or a null flag counts as false, so both GE and OD are removed by
            // default.
            if (prefGenerales != null)
            {
                if (prefGenerales.JnlExtraCompta.HasValue)
                {
                    if (prefGenerales.JnlExtraCompta.Value)
                    {
                        utiliseJournauxAvecSDEA = true;
                    }
                }

                if (prefGenerales.JnlGestion.HasValue)
                {
                    if (prefGenerales.JnlGestion.Value)
                    {
                        utiliseJournauxAvecOA = true;
                    }
                }
            }

            // SDEA journals need OD, management journals need GE; each flag allows its class back
            // in.
            if (utiliseJournauxAvecOA && utiliseJournauxAvecSDEA)
            {
                return listeClasseEcriture;
            }

            if (utiliseJournauxAvecOA)
            {
                return listeClasseEcriture.Where(x => x != ClasseEcriture.Analytique);
            }

            if (utiliseJournauxAvecSDEA)
            {
                return listeClasseEcriture.Where(x => x != ClasseEcriture.Gestion);
            }

            // Other classes, including MI and FI, are always kept.
            return listeClasseEcriture.Where(x => x != ClasseEcriture.Gestion && x != ClasseEcriture.Analytique);
        }

        /// <summary>
        /// Donne les droits du modification de l'attribut EstMensuel
        /// </summary>
        /// <param name="estJournalMouvemente">si le journal est mouvementé ou non</param>
        /// <param name="typeJournal">le type de journal</param>
        /// <returns>le résultat du contrôle</returns>
        public static BusinessResult DroitModificationEstMensuel(bool estJournalMouvemente, TypeJournal typeJournal)
        {
            BusinessResult result = new BusinessResult();

            // Both checks run, so a journal with movements and of type AReporter gets two errors.
            if (estJournalMouvemente)
            {
                result.AddError(BusinessErrorKindsCompta.Journaux.ErreurEstMensuelNonModifiable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.ErreurEstMensuelNonModifiable");
            }

            // ne permet pas d'avoir un journal avec le type a nouveaux estMensuel
            if (typeJournal == TypeJournal.AN)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageMensuelImpossibleSiTypeANouveau");
            }

            return result;
        }

        /// <summary>
        /// Test les droits de modification de la case à cocher EstMensuel
        /// </summary>
        /// <param name="nbMouvements">nombre de mouvements portés sur le journal</param>
        /// <param name="typeJournal">type de journal</param>
        /// <returns>le résultat du contrôle</returns>
        public static BusinessResult DroitModificationEstMensuel(int nbMouvements, TypeJournal typeJournal)
        {
            return DroitModificationEstMensuel(EstJournalMouvemente(nbMouvements), typeJournal);
        }

        /// <summary>
        /// Contrôle la suppression d'un journal
        /// </summary>
        /// <param name="nbMouvements">nombre de mouvements portés sur le journal</param>
        public static bool EstJournalSupprimable(int nbMouvements)
        {
            return !EstJournalMouvemente(nbMouvements);
        }

        /// <summary>
        /// Contrôle les droits de modification de la Classe d'un journal
        /// </summary>
        /// <param name="nbMouvements">nombre de mouvements portés sur le journal</param>
        /// <returns>le résultat du contrôle</returns>
        public static BusinessResult EstClasseModifiable(int nbMouvements)
        {
            return EstClasseModifiable(EstJournalMouvemente(nbMouvements));
        }

        /// <summary>
        /// Contrôle les droits de modification de la Classe d'un journal
        /// </summary>
        /// <param name="estJournalMouvemente">si ce journal est mouvementé</param>
        /// <returns>le résultat du contrôle</returns>
        public static BusinessResult EstClasseModifiable(bool estJournalMouvemente)
        {
            BusinessResult result = new BusinessResult();
            if (estJournalMouvemente)
            {
                result.AddError(BusinessErrorKindsCompta.Journaux.ErreurClasseNonModifiable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.ErreurClasseNonModifiable");
            }

            return result;
        }

        /// <summary>
        /// Contrôle si le journal a des mouvements
        /// </summary>
        /// <param name="nbMouvements">nombre de mouvements portés sur le journal</param>
        public static bool EstJournalMouvemente(int nbMouvements)
        {
            // Zero and negative counts both count as no movements.
            if (nbMouvements > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Vérifie que le code du journal est modifiable
        /// </summary>
        /// <param name="estEnAjout">Si est vérifié, le droit est uniquement possible en mode ajout</param>
        public static bool EstCodeModifiable(bool estEnAjout)
        {
            return estEnAjout;
        }

        /// <summary>
        /// Contrôle la modification de la propriété isInitStock, ainsi que la modification de typeAnouveauxetStock
        /// </summary>
        /// <param name="nbMouvements">nombre de mouvements portés sur le journal</param>
        /// <param name="typeActuel">type du journal avant modification</param>
        /// <param name="typePropose">type proposé pour B</param>
        public static BusinessResult ControlerModificationTypeJournal(int? nbMouvements, TypeJournal typeActuel, TypeJournal typePropose)
        {
            return ControlerModificationTypeJournal(nbMouvements, typeActuel, typePropose, true);
        }

        /// <summary>
        /// Contrôle la modification de la propriété isInitStock, ainsi que la modification de typeAnouveauxetStock
        /// </summary>
        /// <param name="estJournalMouvemente">Flag mouvementé</param>
        /// <param name="typeActuel">type du journal avant modification</param>
        /// <param name="typePropose">type proposé pour B</param>
        /// <param name="estControleAnouveau">Flag controle de nouveaux</param>
        public static BusinessResult ControlerModificationTypeJournal(bool estJournalMouvemente, TypeJournal typeActuel, TypeJournal typePropose, bool estControleAnouveau)
        {
            BusinessResult result = new BusinessResult();

            // Leaving BilanOuverture, or moving into it, is refused only once the journal has
            // movements.
            if ((typeActuel == TypeJournal.BilanOuverture && typePropose != TypeJournal.BilanOuverture) && estJournalMouvemente)
            {
                result.AddError(BusinessErrorKindsCompta.Journaux.ErreurTypeJournalNonModifiable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.SituationMouvementeInchangeable");
            }

            if ((typePropose == TypeJournal.BilanOuverture && typeActuel != TypeJournal.BilanOuverture) && estJournalMouvemente)
            {
                result.AddError(BusinessErrorKindsCompta.Journaux.ErreurTypeJournalNonModifiable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.JnlMouvementeInchangeableEnSituation");
            }

            // Changes into or out of AReporter only warn, and only when that check is asked for.
            if (estControleAnouveau)
            {
                if ((typeActuel == TypeJournal.AN && typePropose != TypeJournal.AN) && estJournalMouvemente)
                {
                    result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageJournalTypeANouveauVersAutre");
                }

                if ((typeActuel != TypeJournal.AN && typePropose == TypeJournal.AN) && estJournalMouvemente)
                {
                    result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageJournalTypeANouveau");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle la modification de la propriété isInitStock, ainsi que la modification de typeAnouveauxetStock
        /// </summary>
        /// <param name="nbMouvements">nombre de mouvements portés sur le journal</param>
        /// <param name="typeActuel">type du journal avant modification</param>
        /// <param name="typePropose">type proposé pour B</param>
        /// <param name="estControleAnouveau">Flag controle de nouveaux</param>
        public static BusinessResult ControlerModificationTypeJournal(int? nbMouvements, TypeJournal typeActuel, TypeJournal typePropose, bool estControleAnouveau)
        {
            // An unknown movement count is treated as no movements, so the type change is allowed.
            return ControlerModificationTypeJournal(nbMouvements.HasValue && EstJournalMouvemente(nbMouvements.Value), typeActuel, typePropose, estControleAnouveau);
        }

        /// <summary>
        /// Contrôle la modification d'un journal
        /// </summary>
        /// <param name="dossier">dossier courant</param>
        public static BusinessResult ControlerModificationJournal(Dossier dossier)
        {
            BusinessResult result = new BusinessResult();
            // Throws when the dossier or its AutorisationsEtalon is null.
            if (!dossier.AutorisationsEtalon.AutoriseModifJnl)
            {
                result.AddError(BusinessErrorKindsCompta.Journaux.ErreurJournalNonModifiable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.ErreurJournalNonModifiable");
            }

            return result;
        }

        /// <summary>
        /// Contrôle si le code du journal est modifiable
        /// </summary>
        /// <param name="journalEtalon">Journal listé dans l'étalon</param>
        public static BusinessResult ControlerCodeJournalDansEtalon(JournalEtalon journalEtalon)
        {
            BusinessResult result = new BusinessResult();
            // A code not listed in the reference set is refused, so no new journal code can be
            // created outside it.
            if (journalEtalon == null)
            {
                result.AddError(BusinessErrorKindsCompta.Journaux.ErreurCodeNonModifiable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.ErreurNouveauJournalInterdit");
            }

            return result;
        }

        /// <summary>
        /// Vérifie si le bouton de création d'un journal est autorisé
        /// </summary>
        /// <param name="dossier">Dossier en cours</param>
        public static bool EstAutoriseCreerJournal(Dossier dossier)
        {
            return dossier.AutorisationsEtalon.AutoriseCreationJnl;
        }

        /// <summary>
        /// Rattache un journal à l'exercice cible
        /// </summary>
        /// <param name="exerciceCible">Exercice cible</param>
        /// <param name="journalSource">Journal source</param>
        public static Journal DupliquerJournaExo(Exercice exerciceCible, Journal journalSource)
        {            
            // Modifies and returns the source journal itself rather than a copy.
            journalSource.ExerciceId = exerciceCible.Id;

            journalSource.DernierNoPiece = string.Empty;
            // Assigns the value to itself, so the closing date is kept as is.
            journalSource.DateCloture = journalSource.DateCloture;

            return journalSource;
        }

        /// <summary>
        /// Vérifie si une écriture est saisi dans une classe de journal
        /// </summary>
        /// <param name="parametrageJournal">Liste de paramétrage journal</param>
        /// <param name="classeEcriture">Classe temp</param>
        public static bool ExisteEcritureDansClasseJournal(ParametrageJournal parametrageJournal, ClasseEcriture classeEcriture)
        {
            if (parametrageJournal != null && parametrageJournal.ListeJournal != null)
            {
                // Récupérer tous les journaux qui ont le classe temp sélectionné.
                foreach (Journal journal in parametrageJournal.ListeJournal.FindAll(pj => pj.ClasseEcriture == classeEcriture))
                {
                    // Throws when ListeStatJournal is null, although ListeJournal is checked. A
                    // journal without statistics counts as having no entries.
                    StatJournal statJournal = parametrageJournal.ListeStatJournal.Find(x => GuidHelper.IsEqual(x.JournalId, journal.Id));
                    // Si selon le code journal le nombre d'écritures est supérieur à 0
                    if (statJournal != null && statJournal.NbEcritures > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Verifier s'il existe au moin un journal qui a comme classe d'écritures le classe temp passé en paramétre
        /// </summary>
        /// <param name="listeJournal">Liste des journaux</param>
        /// <param name="classeEcriture">Classe d'écritures</param>
        public static bool ExisteJournalClasseEcriture(
            System.Collections.Generic.List<Journal> listeJournal,
            ClasseEcriture classeEcriture)
        {
            if (listeJournal.Find(p => p.ClasseEcriture == classeEcriture) != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Vérifier si le journal est arrêté à date
        /// </summary>
        /// <param name="dateReference">Date de réfence</param>
        /// <param name="dateClotureJournal">Date de cloture du journal</param>
        public static bool EstJournalArreteADate(DateTime dateReference, DateTime dateClotureJournal)
        {
            // Only the date parts are compared; a reference date equal to the closing date counts
            // as closed.
            if (DateHelper.IsLessThanOrEqualTo(dateReference, dateClotureJournal, DateComparisonType.DateOnly))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Donne la correspondance des index de liste du type de journal
        /// </summary>
        /// <param name="type">Type du journal ( menu TOURNEE )</param>
        /// <returns>Code des journaux d'éditions ( ac,an,ex,od,st )</returns>
        public static string DonnerCorrespondanceTypeJournalDelphi(TypeJournal type)
        {
            string codeType = string.Empty;

            // Several types share a code: Tresorerie and Banque both give "tr", OperationDiverse
            // and Caisse both give "od". Standard and any unlisted value give an empty string.
            switch (type)
            {
                case TypeJournal.Achat:
                    codeType = "ac";
                    break;
                case TypeJournal.Vente:
                    codeType = "ve";
                    break;
                case TypeJournal.AN:
                    codeType = "an";
                    break;
                case TypeJournal.Extourne:
                    codeType = "ex";
                    break;
                case TypeJournal.OD:
                    codeType = "od";
                    break;
                case TypeJournal.Stock:
                    codeType = "st";
                    break;
                case TypeJournal.Tresorerie:
                    codeType = "tr";
                    break;
                case TypeJournal.BilanOuverture:
                    codeType = "si";
                    break;
                case TypeJournal.Banque:
                    codeType = "tr";
                    break;
                case TypeJournal.Caisse:
                    codeType = "od";
                    break;
                case TypeJournal.JournalAchatVente:
                    codeType = "ly";
                    break;
                case TypeJournal.EcarsDateLimiteRegl:
                    codeType = "ed";
                    break;
                case TypeJournal.Standard:
                    break;
            }

            return codeType;
        }

        /// <summary>
        /// Donne le type de journal en fonction de la correspondance entre le code utilisé en compta et en base de données
        /// </summary>
        /// <param name="typeJournalEdition">Code du journal fonction de la base de données</param>
        /// <returns>Code du journal fonction du menu TOURNEE</returns>
        public static TypeJournal? DonnerCorrespondanceTypeJournalDelphi(string typeJournalEdition)
        {
            // Not the exact reverse of the mapping above: "ca", "co" and "au" are read back to
            // Banque, Caisse and Standard, yet Banque and Caisse are written as "tr" and "od", and
            // Standard as an empty string. Matching is case-sensitive and unknown codes give null.
            switch (typeJournalEdition)
            {
                case "ac": return TypeJournal.Achat;
                case "an": return TypeJournal.AN;
                case "ex": return TypeJournal.Extourne;
                case "ly": return TypeJournal.JournalAchatVente;
                case "od": return TypeJournal.OD;
                case "tr": return TypeJournal.Tresorerie;
                case "ve": return TypeJournal.Vente;
                case "st": return TypeJournal.Stock;
                case "si": return TypeJournal.BilanOuverture;
                case "ca": return TypeJournal.Banque;
                case "co": return TypeJournal.Caisse;
                case "ed": return TypeJournal.EcarsDateLimiteRegl;
                case "au": return TypeJournal.Standard;
                default: return null;
            }
        }

        /// <summary>
        /// Donne la correspondance des index de classe d'un journal
        /// </summary>
        /// <param name="classeEcriture">La classe du journal ( menu TOURNEE )</param>
        /// <returns>Code des journaux d'écritures ( fi, ly, mi, ge )</returns>
        public static string DonnerCorrespondanceClasseJournalDelphi(ClasseEcriture classeEcriture)
        {
            string classeCode = "";

            switch (classeEcriture)
            {
                case ClasseEcriture.Fiscale:
                    classeCode = "fi";
                    break;
                case ClasseEcriture.Gestion:
                    classeCode = "ge";
                    break;
                case ClasseEcriture.Mixte:
                    classeCode = "mi";
                    break;
                case ClasseEcriture.Analytique:
                    // OD is written with the code "ly", not "od".
                    classeCode = "ly";
                    break;
                default:
                    classeCode = "";
                    break;
            }

            return classeCode;
        }

        /// <summary>
        /// Duplique un journal pour l'harmonisation
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <param name="exerciceId">Identifiant d'exo courant</param>
        /// <param name="journal">Journal à dupliquer</param>
        /// <param name="correspondance">Journal associé à la duplication</param>
        public static Journal DupliquerJournalHarmonisation(Guid dossierId, Guid exerciceId, Journal journal, CorrespondanceJournaux correspondance)
        {
            // The copy always gets a fresh identifier and copies every field before the overrides
            // below.
            Journal jnl = DupliquerJournal(dossierId, exerciceId, Guid.NewGuid(), journal);

            // An empty new code keeps the source code.
            if (!string.IsNullOrEmpty(correspondance.NouveauCode))
            {
                jnl.Code = correspondance.NouveauCode;
            }

            if (!correspondance.EstRepriseLibelle)
            {
                // Blanked to an empty string, not null.
                jnl.Libelle = string.Empty;
            }

            if (!correspondance.EstRepriseCompteContrepartie)
            {
                jnl.CptContrepartieId = null;
            }

            return jnl;
        }

        /// <summary>
        /// Le type des deux journaux est-il identique
        /// </summary>
        /// <param name="premierJournal">Premier journal</param>
        /// <param name="deuxiemeJournal">Deuxiéme Journal</param>
        public static bool EstTypeJournauxIdentique(Journal premierJournal, Journal deuxiemeJournal)
        {
            return premierJournal.TypeJournal == deuxiemeJournal.TypeJournal;
        }

        /// <summary>
        /// La classe des deux journaux est-elle identique
        /// </summary>
        /// <param name="premierJournal">Premier journal</param>
        /// <param name="deuxiemeJournal">Deuxiéme Journal</param>
        public static bool EstClasseJournauxIdentique(Journal premierJournal, Journal deuxiemeJournal)
        {
            return premierJournal.ClasseEcriture == deuxiemeJournal.ClasseEcriture;
        }

        /// <summary>
        /// Longueur maximale d'un code du journal.
        /// </summary>
        public static readonly int CodeLongueurMaximale = 2;

        /// <summary>
        /// Caractères alphanumériques d'un code du journal.
        /// </summary>
        public static readonly string CaracteresAlphaNumeriques = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
    }
}
