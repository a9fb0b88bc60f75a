/*
 * Checks the journal codes chosen for the three contract transfer kinds (OD de clôture, loyers, OD
 * de retraitement) and builds the "last transfer" label and colour shown for each kind. Each
 * ValidationCoherenceCodeJournal… method follows the same path. It loads the journal through
 * JournalDataProvider.ChargerCreerJournalParCode and turns a successful but empty load into a
 * JournalInexistant violation. It then applies a class check and a type check. A class mismatch is
 * reported through ThrowBusinessResult and ends with false, whereas a type mismatch only asks the
 * user through DemandeConfirmationTypeJournalIncoherent and lets them go on. The label and colour
 * helpers share DateDernierTransfertEstSituation, which asks ExerciceDataProvider about the
 * reference date and hands back its errors through an out BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Exceptions;
using Lanlavik.Windows.Data.Internal;
using static Lanlavik.Windows.DialogBox;
using Lanlavik.Windows.Themes;
using Journaux = Lanlavik.Compta.Common.BusinessErrorKindsCompta.Journaux;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieTransfertEcrituresContrat
{
    /// <summary>
    /// View associé a la saisie du transfert des ecritures contrats.
    /// </summary>
    public partial class TransfertEcrituresContratView
    {
        #region Propriétés contrat

        /// <summary>
        /// Type du module
        /// </summary>
        private SaisieTransfertEcrituresContratModule ModuleType
        {
            // Typed access to the owning module: the as cast gives null when Module is another
            // type, and every member below that reads PresenceContratSimulation, ExerciceCourant
            // or Parametres through it relies on the module being a
            // SaisieTransfertEcrituresContratModule.
            get { return this.Module as SaisieTransfertEcrituresContratModule; }
        }
        #endregion

        #region Méthodes numéro de journal

        /// <summary>
        /// Valide la cohérence du code journal pour les écritures de clôture
        /// </summary>
        /// <param name="dossierId">Id du dossier ciblé</param>
        /// <param name="exerciceId">Id de l'exercice ciblé</param>
        /// <param name="codeJournal">Le code journal à valider</param>
        /// <param name="simulation">Indicateur du contexte simulation.</param>
        /// <param name="situation">Mode situation ou non</param>
        /// <returns>Indicatif de conformite des données</returns>
        private bool ValidationCoherenceCodeJournalOdCloture(Guid dossierId, Guid exerciceId, string codeJournal, bool simulation, bool situation)
        {
            // test sur le code saisi
            var businessResult =
                this.Module.InstanceFor<JournalDataProvider>()
                           .ChargerCreerJournalParCode(dossierId, exerciceId, codeJournal, Module.InstanceFor<ContextDossierCourant>().TailleNumeroCompte);

            // A load that succeeds but returns no journal is the unknown-code case; a failed load
            // already carries its own errors and is left to the check below.
            if (businessResult.IsSuccess && businessResult.Value == null)
            {
                // The violation is keyed on this entity and the ODClotureJournal property name so
                // it is shown against that field, with the typed code as the message argument.
                businessResult.EntitiesRef[this.Entity].PropertiesRef[nameof(this.ODClotureJournal)].Violations
                    .Add(Journaux.ErreurJournalInexistant,
                         BusinessViolationLevel.Error,
                         JournauxErrorsCodes.JournalInexistant, codeJournal);
            }

            // CheckBusinessResult decides whether the load result, now including any unknown-code
            // violation, may go on; when it refuses, the method returns before
            // businessResult.Value is read by the class and type checks.
            if (!this.Module.CheckBusinessResult(businessResult))
            {
                return false;
            }

            // The class check comes first and is a hard stop: VerifierClasseJournalOdCloture
            // raises its own error, so a false here ends validation without asking the user
            // anything.
            if (!VerifierClasseJournalOdCloture(businessResult.Value))
            {
                return false;
            }

            // Test de la cohérance du type du journal
            List<TypeJournal> typesJournalAttendu;
            // The allowed journal types depend on whether the module has a simulation contract,
            // whether the OD de clôture are passed in simulation and whether a situation exists;
            // on mismatch the rule fills typesJournalAttendu for the confirmation message.
            if (TransfertEcrituresContratRules.EtreJournalCoherentPourOdCloture(businessResult.Value.TypeJournal, 
                                                                                this.ModuleType.PresenceContratSimulation, 
                                                                                simulation,
                                                                                situation,
                                                                                out typesJournalAttendu))
            {
                return true;
            }

            // A type mismatch is not fatal: the user sees the code and the expected types, and the
            // result is true only if they accept the confirmation box.
            return DemandeConfirmationTypeJournalIncoherent(codeJournal, typesJournalAttendu);
        }

        /// <summary>
        /// Valide la cohérence du code journal pour les écritures de retraitement.
        /// </summary>
        /// <param name="dossierId">Id du dossier ciblé</param>
        /// <param name="exerciceId">Id de l'exercice ciblé</param>
        /// <param name="codeJournal">Le code journal à valider</param>
        /// <returns>Indicatif de conformite des données</returns>
        private bool ValidationCoherenceCodeJournalOdRetraitement(Guid dossierId, Guid exerciceId, string codeJournal)
        {
            // Same load as for the OD de clôture, but no simulation or situation flags are passed
            // because the retraitement type rule is driven by the journal's own class instead.
            var businessResult =
                this.Module.InstanceFor<JournalDataProvider>()
                           .ChargerCreerJournalParCode(dossierId, exerciceId, codeJournal, Module.InstanceFor<ContextDossierCourant>().TailleNumeroCompte);

            if (businessResult.IsSuccess && businessResult.Value == null)
            {
                // Unknown code: the JournalInexistant violation goes on ODRetraitementJournal with
                // the typed code as argument.
                businessResult.EntitiesRef[this.Entity].PropertiesRef[nameof(this.ODRetraitementJournal)].Violations
                    .Add(Journaux.ErreurJournalInexistant,
                         BusinessViolationLevel.Error,
                         JournauxErrorsCodes.JournalInexistant, codeJournal);
            }

            // Same gate as in the clôture check; a refused result stops validation before
            // businessResult.Value is used.
            if (!this.Module.CheckBusinessResult(businessResult))
            {
                return false;
            }

            // Class check first; it raises its own error and returns false, so no confirmation box
            // is shown for a journal of the wrong class.
            if (!VerifierClasseJournalOdRetraitement(businessResult.Value))
            {
                return false;
            }

            // A journal whose class passed can still have an unexpected type, which ends in the
            // user confirmation.
            return VerifierTypeJournalOdRetraitement(businessResult.Value);
        }

        /// <summary>
        /// The type rule here takes the journal's ClasseEcriture together with its TypeJournal, so
        /// the accepted types can differ from one class to another; on mismatch the journal's own
        /// Code is shown in the confirmation message.
        /// </summary>
        private static bool VerifierTypeJournalOdRetraitement(Journal journal)
        {
            List<TypeJournal> typesJournalAttendu;
            if (TransfertEcrituresContratRules.EtreTypeJournalCoherentPourOdRetraitement(journal.ClasseEcriture, journal.TypeJournal, out typesJournalAttendu))
            {
                return true;
            }

            // The user's answer becomes the validation result: true only when they accept.
            var demandeConfirmation = DemandeConfirmationTypeJournalIncoherent(journal.Code, typesJournalAttendu);
            return demandeConfirmation;
        }

        /// <summary>
        /// Hard class check for the retraitement journal. The allowed classes depend on whether the
        /// dossier is en gestion and on the JnlExtraCompta general preference.
        /// </summary>
        private bool VerifierClasseJournalOdRetraitement(Journal journal)
        {
            // When the general preferences could not be loaded, PreferencesGenerales is null and
            // the extra-comptable flag counts as false.
            bool estExtraComptable = this.PreferencesGenerales != null && this.PreferencesGenerales.JnlExtraCompta.Value;
            if (TransfertEcrituresContratRules.EtreClasseJournalCoherentePourOdRetraitement(Module.InstanceFor<ContextDossierCourant>().EstEnGestion, estExtraComptable, journal.ClasseEcriture, out List<ClasseEcriture> classesEcritureAttendu))
            {
                return true;
            }

            // On mismatch a fresh BusinessResult carries a ClasseJournalIncorrecte violation on
            // ODRetraitementJournal, whose argument lists the expected classes.
            var businessResult = new BusinessResult();
            string libelleClassesAttendu = string.Empty;
            // Joins the localized class names with ", ". For expected classes [Analytique, AN],
            // the first pass appends the first name and the second pass sees a non-empty string,
            // so it adds ", " before the second name; an empty list leaves an empty string.
            foreach (var classeEcriture in classesEcritureAttendu)
            {
                if (!string.IsNullOrEmpty(libelleClassesAttendu))
                {
                    libelleClassesAttendu += ", ";
                }
                libelleClassesAttendu += classeEcriture.GetResourceString();
            }
            businessResult.EntitiesRef[this.Entity].PropertiesRef[nameof(this.ODRetraitementJournal)].Violations
                .Add(Journaux.ErreurClasseJournalIncorrecte,
                     BusinessViolationLevel.Error,
                     JournauxErrorsCodes.ClasseJournalIncorrecte, libelleClassesAttendu);

            // The error is raised through ThrowBusinessResult, and the method returns false so a
            // caller never treats the journal as accepted.
            this.ThrowBusinessResult(businessResult);
            return false;
        }

        /// <summary>
        /// Hard class check for the OD de clôture journal; the allowed classes come from the rule
        /// alone, without the dossier or preference flags used for retraitement.
        /// ODClotureJournalProperty_Changed also calls it for each non-empty code entered, so a
        /// wrong class is reported when the field changes and again at validation.
        /// </summary>
        private bool VerifierClasseJournalOdCloture(Journal journal)
        {
            if (TransfertEcrituresContratRules.EtreClasseJournalCoherentePourOdCloture(journal.ClasseEcriture, out List<ClasseEcriture> classesEcritureAttendu))
            {
                return true;
            }

            // Same message construction as in VerifierClasseJournalOdRetraitement, but the
            // violation is attached to ODClotureJournal.
            var businessResult = new BusinessResult();
            string libelleClassesAttendu = string.Empty;
            foreach (var classeEcriture in classesEcritureAttendu)
            {
                if (!string.IsNullOrEmpty(libelleClassesAttendu))
                {
                    libelleClassesAttendu += ", ";
                }
                libelleClassesAttendu += classeEcriture.GetResourceString();
            }
            businessResult.EntitiesRef[this.Entity].PropertiesRef[nameof(this.ODClotureJournal)].Violations
                .Add(Journaux.ErreurClasseJournalIncorrecte,
                     BusinessViolationLevel.Error,
                     JournauxErrorsCodes.ClasseJournalIncorrecte, libelleClassesAttendu);

            this.ThrowBusinessResult(businessResult);
            return false;
        }

        /// <summary>
        /// Valide la cohérence du code journal rembousement
        /// </summary>
        /// <param name="dossierId">Id du dossier ciblé</param>
        /// <param name="exerciceId">Id de l'exercice ciblé</param>
        /// <param name="codeJournal">Le code journal à valider</param>
        /// <param name="simulation">Indicateur du contexte simulation.</param>
        /// <param name="situation">Mode situation ou non</param>
        /// <returns>Indicatif de conformite des données</returns>
        private bool ValidationCoherenceCodeJournalEcrLoyers(Guid dossierId, Guid exerciceId, string codeJournal, bool simulation, bool situation)
        {
            // Validation of the loyers journal repeats the load and unknown-code steps, then
            // checks the class inline before the type.
            var businessResult =
                this.Module.InstanceFor<JournalDataProvider>()
                   .ChargerCreerJournalParCode(dossierId, exerciceId, codeJournal, Module.InstanceFor<ContextDossierCourant>().TailleNumeroCompte);


            if (businessResult.IsSuccess && businessResult.Value == null)
            {
                // Unknown code: the JournalInexistant violation is attached to EcrLoyerJournal
                // with the typed code.
                businessResult.EntitiesRef[this.Entity].PropertiesRef[nameof(this.EcrLoyerJournal)].Violations
                    .Add(Journaux.ErreurJournalInexistant,
                         BusinessViolationLevel.Error,
                         JournauxErrorsCodes.JournalInexistant, codeJournal);
            }

            // A refused result stops here, before businessResult.Value is read.
            if (!this.Module.CheckBusinessResult(businessResult))
            {
                return false;
            }

            // The class overload of EtreJournalCoherentPourEcrRemboursement is a hard check: on
            // mismatch the expected classes, joined with ", ", go into a ClasseJournalIncorrecte
            // error on EcrLoyerJournal and the method ends with false.
            if (!TransfertEcrituresContratRules.EtreJournalCoherentPourEcrRemboursement(businessResult.Value.ClasseEcriture, out List<ClasseEcriture> classesEcritureAttendu))
            {
                var businessResultErr = new BusinessResult();
                string libelleClassesAttendu = string.Empty;
                foreach (var classeEcriture in classesEcritureAttendu)
                {
                    if (!string.IsNullOrEmpty(libelleClassesAttendu))
                    {
                        libelleClassesAttendu += ", ";
                    }
                    libelleClassesAttendu += classeEcriture.GetResourceString();
                }
                businessResultErr.EntitiesRef[this.Entity].PropertiesRef[nameof(this.EcrLoyerJournal)].Violations
                    .Add(Journaux.ErreurClasseJournalIncorrecte,
                         BusinessViolationLevel.Error,
                         JournauxErrorsCodes.ClasseJournalIncorrecte, libelleClassesAttendu);

                // The error is raised and false is returned, so the type check and confirmation
                // below are never reached for a journal of the wrong class.
                this.ThrowBusinessResult(businessResultErr);
                return false;
            }

            // Test de la cohérance du type du journal
            List<TypeJournal> typesJournalAttendu;
            // The type overload of the same rule name takes the simulation contract presence, the
            // loyers simulation flag and the situation flag; a mismatch falls through to the user
            // confirmation.
            if (TransfertEcrituresContratRules.EtreJournalCoherentPourEcrRemboursement(businessResult.Value.TypeJournal, 
                                                                                       this.ModuleType.PresenceContratSimulation,
                                                                                       simulation,
                                                                                       situation,
                                                                                       out typesJournalAttendu))
            {
                return true;
            }

            return DemandeConfirmationTypeJournalIncoherent(codeJournal, typesJournalAttendu);
        }
 
        #endregion 

        #region Méthodes privées

        /// <summary>
        /// Asks the user whether to keep a journal whose type is not among the expected ones. The
        /// expected types are turned into localized names joined by a bare comma with no space,
        /// unlike the class lists. For two expected types the text is the first name, a comma, then
        /// the second. This text goes in as argument {1}, with the code as {0}, of the
        /// ConfirmationPourContinuerAvecTypeJournalIncoherent resource.
        /// </summary>
        private static bool DemandeConfirmationTypeJournalIncoherent(string codeJournal, List<TypeJournal> typesJournalAttendu)
        {
            string libelleTypeJournalAttendu = string.Empty;
            foreach (var typeJournal in typesJournalAttendu)
            {
                if (!string.IsNullOrEmpty(libelleTypeJournalAttendu))
                {
                    libelleTypeJournalAttendu += ",";
                }

                var libelleTypeJournal = ObtenirLibelleTypeJournal(typeJournal);
                libelleTypeJournalAttendu += libelleTypeJournal;
            }

            var messageDemandeConfirmationJournalNonConforme = String.Format(CultureInfo.CurrentCulture,
                ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ConfirmationPourContinuerAvecTypeJournalIncoherent"),
                codeJournal,
                libelleTypeJournalAttendu);

            // Only MessageBoxResult.OK counts as agreement; any other result gives false and stops
            // the validation.
            var result = DialogBoxService.Confirm(messageDemandeConfirmationJournalNonConforme);
            return MessageBoxResult.OK == result;
        }

        /// <summary>
        /// Maps each journal type to its localized resource label; TypeJournal.Aucun and any value
        /// not listed fall to the TypeAucun label rather than throwing.
        /// </summary>
        private static string ObtenirLibelleTypeJournal(TypeJournal typeJournal)
        {
            switch (typeJournal)
            {
                case TypeJournal.Achat:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeAchat");
                case TypeJournal.AN:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeAN");
                case TypeJournal.Extourne:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeExtourne");
                case TypeJournal.ExtraComptable:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeExtraComptable");
                case TypeJournal.OD:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeOD");
                case TypeJournal.Situation:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeSituation");
                case TypeJournal.Stock:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeStock");
                case TypeJournal.Tresorerie:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeTresorerie");
                case TypeJournal.Vente:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeVente");
                case TypeJournal.Aucun:
                default:
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.TypeAucun");
            }
        }

        /// <summary>
        /// Retourne vrai si la date recu en parametres est une date de fin d'exercice de situation
        /// </summary>
        /// <param name="dateDernierTransfert">date de l'ecriture</param>
        /// <param name="businessResult">Le business result dans lequel les erreurs sont courrieres.</param>
        /// <returns>Booleen indicatif de la presence de situation a la date recu en parametres</returns>
        private bool DateDernierTransfertEstSituation(DateTime? dateDernierTransfert, out BusinessResult businessResult)
        {
            // valeur starts at false and businessResult is assigned before any return, so callers
            // can read businessResult.IsSuccess even when there is no date.
            var valeur = false;
            businessResult = new BusinessResult();

            // No reference date means no earlier transfer: it counts as not a situation and the
            // provider is not called.
            if (!dateDernierTransfert.HasValue)
            {
                return false;
            }

            // Asks ExerciceDataProvider whether the date is an exercice end date outside the
            // archive, for the dossier of the default UI context.
            var resultat = Module.InstanceFor<ExerciceDataProvider>().EtreDateFinExerciceHorsArchive(EntreeComptaUIContext.DefaultContext.DossierId,
                                                                                                     dateDernierTransfert.Value);
            // Provider errors are merged so the caller can raise them; on failure valeur stays
            // false.
            businessResult.Merge(resultat);
            if (resultat.IsSuccess)
            {
                // The date counts as a situation only when the provider says it is not such an end
                // date: a provider answer of true gives false, and false gives true.
                valeur = !(resultat.Value);
            }
            return valeur;
        }

        /// <summary>
        /// Picks the last-transfer label for one transfer kind. The transfer date, the reference
        /// date and the simulation flag must all be present, otherwise the LibelleTransfertAucun
        /// text is used. When they are, the situation answer and the simulation flag choose among
        /// four resource keys. Each key is formatted with the transfer date as {0} and the
        /// reference date as {1}, both as current-culture short dates. For example, a non-situation
        /// reference date with simulation true uses LibelleTransfertClotureAvecSimulation.
        /// </summary>
        private string ObtenirLibelleDernierTransfert(DateTime? dateDernierTransfert, DateTime? dateReferenceDernierTransfert, bool? simulation)
        {
            if (dateDernierTransfert.HasValue && dateReferenceDernierTransfert.HasValue && simulation.HasValue)
            {
                BusinessResult businessResult = null;
                var situation = DateDernierTransfertEstSituation(dateReferenceDernierTransfert, out businessResult);

                // A provider failure is raised instead of producing a label.
                if (!businessResult.IsSuccess)
                {
                    this.ThrowBusinessResult(businessResult);
                    return string.Empty; // Ne passe jamais ici
                }

                if (situation)
                {
                    if (simulation.Value)
                    {
                        return String.Format(CultureInfo.CurrentCulture,
                                             SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertSituationAvecSimulation"),
                                             dateDernierTransfert.Value.ToShortDateString(),
                                             dateReferenceDernierTransfert.Value.ToShortDateString());
                    }
                    return String.Format(CultureInfo.CurrentCulture,
                                         SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertSituationSansSimulation"),
                                         dateDernierTransfert.Value.ToShortDateString(),
                                         dateReferenceDernierTransfert.Value.ToShortDateString());
                }
                if (simulation.Value)
                {
                    return String.Format(CultureInfo.CurrentCulture,
                                         SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertClotureAvecSimulation"),
                                         dateDernierTransfert.Value.ToShortDateString(),
                                         dateReferenceDernierTransfert.Value.ToShortDateString());
                }
                return String.Format(CultureInfo.CurrentCulture,
                                     SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertClotureSansSimulation"),
                                     dateDernierTransfert.Value.ToShortDateString(),
                                     dateReferenceDernierTransfert.Value.ToShortDateString());
            }
            return SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertAucun");
        }

        /// <summary>
        /// Variant for the liasse, which has no simulation flag: only the two dates are required,
        /// and only the two SansSimulation keys can result.
        /// </summary>
        private string ObtenirLibelleDernierTransfert(DateTime? dateDernierTransfert, DateTime? dateReferenceDernierTransfert)
        {
            if (dateDernierTransfert.HasValue && dateReferenceDernierTransfert.HasValue)
            {
                BusinessResult businessResult = null;
                var situation = DateDernierTransfertEstSituation(dateReferenceDernierTransfert, out businessResult);

                if (!businessResult.IsSuccess)
                {
                    this.ThrowBusinessResult(businessResult);
                    return string.Empty; // Ne passe jamais ici
                }

                if (situation)
                {
                    return String.Format(CultureInfo.CurrentCulture,
                                         SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertSituationSansSimulation"),
                                         dateDernierTransfert.Value.ToShortDateString(),
                                         dateReferenceDernierTransfert.Value.ToShortDateString());
                }

                return String.Format(CultureInfo.CurrentCulture,
                                     SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertClotureSansSimulation"),
                                     dateDernierTransfert.Value.ToShortDateString(),
                                     dateReferenceDernierTransfert.Value.ToShortDateString());
            }
            return SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertAucun");
        }

        /// <summary>
        /// Colour of a last-transfer label: black when there is no reference date. Otherwise it is
        /// the themed FontColor28 brush when the reference date is a situation or the last transfer
        /// was a simulation (a null flag counts as false), and black in the other cases.
        /// </summary>
        private Brush ObtenirCouleurLibelleSelonSimulation(DateTime? dateReferenceTransfert, bool? dernierTransfertAvecSimulation)
        {
            if (!dateReferenceTransfert.HasValue)
            {
                return Brushes.Black;
            }
            BusinessResult businessResult = null;
            // The situation call must stay on the left of ||. It is always evaluated and so always
            // assigns businessResult; with the flag on the left, a true flag would short-circuit
            // the call and leave businessResult null for the IsSuccess read below.
            bool situationOuSimulation = DateDernierTransfertEstSituation(dateReferenceTransfert, out businessResult) ||
                                         (dernierTransfertAvecSimulation.GetValueOrDefault(false));

            if (!businessResult.IsSuccess)
            {
                this.ThrowBusinessResult(businessResult);
                return Brushes.Black; // Ne passe jamais ici
            }

            if (situationOuSimulation)
            {
                // FindResource is cast with as, so a missing resource or one that is not a
                // SolidColorBrush gives null.
                return ThemeHelper.FindResource("FontColor28") as SolidColorBrush;
            }
            return Brushes.Black;
        }
        #endregion
    }
}
