/*
 * Builds the processing report for a bank statement download from a provider. It compares the
 * files that were available with those actually downloaded, then records summaries, per-file
 * lines, a warning and a final state. The constructor creates the report header in the InProgress
 * state. CreerMessage then fills the body and closes the header, and subclasses supply only the
 * line for each downloaded file. The report is held in a field and returned as is, so a second
 * CreerMessage call on the same instance appends to the same detail lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public abstract class CreateurMessageFichierTelechargeBase<T> where T : RepresentationFichierTelechargement
    {
        #region Champs étendus

        /// <summary>
        /// Created in the constructor and changed by every step of CreerMessage; the caller
        /// receives this same instance.
        /// </summary>
        [NotNull]
        private RepresentationRapportTraitementTelechargement _representationRapport;
        /// <summary>
        /// Localized provider name, shared with subclasses and passed as a format argument to
        /// titles and messages.
        /// </summary>
        protected readonly string _nomFournisseurRB;

        #endregion

        #region Méthodes protégées abstraites

        /// <summary>
        /// Subclasses format one detail line per downloaded file; it is called once for each file,
        /// in list order.
        /// </summary>
        protected abstract string DonnerLigneDetailInfosFichierTelecharge(T representationFichier);

        #endregion

        #region Constructeurs

        protected CreateurMessageFichierTelechargeBase(int domaineId, [NotNull] string codeUtilisateur,
                                                       TypeFournisseurReleveBancaire typeFournisseur)
        {
            // Must come before the next line, because DonnerTitreRapport reads _nomFournisseurRB
            // to build the title. Swapping the two lines would build the title before the name is
            // set.
            _nomFournisseurRB = EnumHelper.GetResourceString(typeFournisseur);
            InitialiserRepresentationRapport(domaineId, codeUtilisateur, DonnerTitreRapport());
        }

        #endregion

        #region Méthodes publiques

        /// <include file='Documentations.xml' path='Documentations/Services/BusinessRuleService[@name="CreerMessage"]/*'/>
        [NotNull]
        public RepresentationRapportTraitementTelechargement CreerMessage(
            [NotNull] List<T> listeFichiersDisponibles, [NotNull] List<T> listeFichiersTelecharges)
        {
            // Order of steps: summaries first, then downloaded-file lines, then missing-file lines
            // only when the counts differ, then the warning and state, then the end time.
            CompleterResumeInfosFichiers(listeFichiersDisponibles, listeFichiersTelecharges);
            CompleterDetailInfosFichiersTelecharges(listeFichiersTelecharges);
            // Only counts are compared. 5 available and 3 downloaded gives true, while 3 and 3
            // gives false even if the identifiers differ, and then no missing-file lines are
            // written.
            bool differenceARecupererTelecharger = listeFichiersTelecharges.Count != listeFichiersDisponibles.Count;
            if (differenceARecupererTelecharger) {
                CompleterDetailInfosFichiersNonTelecharges(listeFichiersDisponibles, listeFichiersTelecharges);
            }
            TreatmentState etatRapport = CompleterMessageAvertissementEtEtatRapport(differenceARecupererTelecharger,
                                                                                    listeFichiersTelecharges);
            FinaliserRepresentationRapport(etatRapport);
            // A second call on the same instance appends more lines to the detail lists and
            // overwrites the summaries, warning, end time and state.
            return _representationRapport;
        }

        #endregion

        #region Méthodes privées

        private void InitialiserRepresentationRapport(int domaineId, string codeUtilisateur, string titreRapport)
        {
            // The header starts as InProgress, with DateDebut taken at construction, so the
            // recorded span runs from construction to the end of CreerMessage. The version comes
            // from the assembly holding this class. Both detail lists start empty, so the later
            // Add calls never meet null.
            _representationRapport = new RepresentationRapportTraitementTelechargement {
                RepresentationEntete = new RepresentationEnteteRapportTraitementTelechargement {
                    CodeUtilisateur = codeUtilisateur,
                    DateDebut = DateTime.Now,
                    DomaineId = domaineId,
                    Etat = TreatmentState.InProgress,
                    Id = Guid.NewGuid(),
                    NomOrdinateur = Environment.MachineName,
                    Titre = titreRapport,
                    TypeTraitement = EnumTreatmentType.TelechargementReleveBancairePourClient,
                    VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                },
                RepresentationCorps = new RepresentationCorpsRapportTraitementTelechargement {
                    DetailInfosFichiersTelecharges = new List<string>(),
                    DetailInfosFichiersNonTelecharges = new List<string>()
                }
            };
        }

        [NotNull]
        private string DonnerTitreRapport()
        {
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.TitreRapport",
                CultureInfo.CurrentCulture, _nomFournisseurRB);
        }

        /// <summary>
        /// Both summaries are always written, even when a list is empty, in which case the count is
        /// zero.
        /// </summary>
        private void CompleterResumeInfosFichiers(List<T> listeFichiersDisponibles,
                                                  List<T> listeFichiersTelecharges)
        {
            _representationRapport.RepresentationCorps.ResumeInfosFichiersDisponibles =
                DonnerResumeInfosFichiersDisponibles(listeFichiersDisponibles.Count);
            _representationRapport.RepresentationCorps.ResumeInfosFichiersTelecharges =
                DonnerResumeInfosFichiersTelecharges(listeFichiersTelecharges.Count);
        }

        private void CompleterDetailInfosFichiersTelecharges(List<T> listeFichiersTelecharges)
        {
            // With no downloaded file, neither the title nor any line is set, so
            // TitreDetailInfosFichiersTelecharges stays unset.
            if (listeFichiersTelecharges.HasElement()) {
                _representationRapport.RepresentationCorps.TitreDetailInfosFichiersTelecharges =
                    DonnerTitreDetailInfosFichiersTelecharges();
                foreach (T fichier in listeFichiersTelecharges) {
                    _representationRapport.RepresentationCorps.DetailInfosFichiersTelecharges.
                        Add(DonnerLigneDetailInfosFichierTelecharge(fichier));
                }
            }
        }

        private void CompleterDetailInfosFichiersNonTelecharges(List<T> listeFichiersDisponibles,
                                                                List<T> listeFichiersTelecharges)
        {
            _representationRapport.RepresentationCorps.TitreDetailInfosFichiersNonTelecharges =
                DonnerTitreDetailInfosFichiersNonTelecharges();
            // Writes one line per identifier present among the available files but absent from the
            // downloaded ones.
            foreach (string identifiant in
                DeterminerIdentifiantsFichiersNonTelecharges(listeFichiersDisponibles, listeFichiersTelecharges))
            {
                _representationRapport.RepresentationCorps.DetailInfosFichiersNonTelecharges.
                    Add(DonnerLigneDetailInfosFichierNonTelecharge(identifiant));
            }
        }

        private TreatmentState CompleterMessageAvertissementEtEtatRapport(bool differenceARecupererTelecharger,
                                               List<T> listeFichiersTelecharges)
        {
            // Equal counts keep Success and leave Avertissement unset. Otherwise, some downloads
            // give Warning and none gives Error; for example, 4 available and 0 downloaded gives
            // Error with the no-file message.
            TreatmentState etatRapport = TreatmentState.Success;
            if (differenceARecupererTelecharger) {
                string messageAvertissement;
                if (listeFichiersTelecharges.Count > 0) {
                    messageAvertissement = DonnerMessageAvertissementCertainsFichiersNonTelecharges();
                    etatRapport = TreatmentState.Warning;
                } else {
                    messageAvertissement = DonnerMessageAvertissementAucunFichierTelecharge();
                    etatRapport = TreatmentState.Error;
                }
                _representationRapport.RepresentationCorps.Avertissement = messageAvertissement;
            }
            return etatRapport;
        }

        [NotNull]
        private string DonnerResumeInfosFichiersDisponibles(int nbFichiers)
        {
            // Takes the provider name and the count as format arguments, whereas the
            // downloaded-file summary below takes only the count.
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.ResumeInfosFichiersDisponibles",
                CultureInfo.CurrentCulture, _nomFournisseurRB, nbFichiers);
        }

        [NotNull]
        private static string DonnerResumeInfosFichiersTelecharges(int nbFichiers)
        {
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.ResumeInfosFichiersTelecharges",
                CultureInfo.CurrentCulture, nbFichiers);
        }

        [NotNull]
        private static string DonnerTitreDetailInfosFichiersTelecharges()
        {
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.TitreDetailInfosFichiersTelecharges",
                CultureInfo.CurrentCulture);
        }

        [NotNull]
        private string DonnerMessageAvertissementCertainsFichiersNonTelecharges()
        {
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.AvertissementCertainsFichiersNonTelecharges",
                CultureInfo.CurrentCulture, _nomFournisseurRB);
        }

        [NotNull]
        private string DonnerMessageAvertissementAucunFichierTelecharge()
        {
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.AvertissementAucunFichierTelecharge",
                CultureInfo.CurrentCulture, _nomFournisseurRB);
        }

        /// <summary>
        /// Set difference on identifiers: available A, B, C with downloaded B gives A, C. Except
        /// keeps the order of the available list and returns each identifier once, so duplicate
        /// available files produce a single line.
        /// </summary>
        private static List<string> DeterminerIdentifiantsFichiersNonTelecharges(List<T> listeFichiersDisponibles,
                                                                                 List<T> listeFichiersTelecharges)
        {
            var listeIdentifiantsFichiersDisponibles = new List<string>();
            listeFichiersDisponibles.ForEach(f => listeIdentifiantsFichiersDisponibles.Add(f.Identifiant));
            var listeIdentifiantsFichiersTelecharges = new List<string>();
            listeFichiersTelecharges.ForEach(f => listeIdentifiantsFichiersTelecharges.Add(f.Identifiant));
            return listeIdentifiantsFichiersDisponibles.Except(listeIdentifiantsFichiersTelecharges).ToList();
        }

        [NotNull]
        private static string DonnerLigneDetailInfosFichierNonTelecharge(string identifiant)
        {
            // A missing file is described by its identifier only, whereas downloaded files go
            // through the subclass formatter with the whole object.
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.LigneDetailInfosFichiersNonTelecharges",
                CultureInfo.CurrentCulture, identifiant);
        }

        [NotNull]
        private string DonnerTitreDetailInfosFichiersNonTelecharges()
        {
            return ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.RapportTelechargement.TitreDetailInfosFichiersNonTelecharges",
                CultureInfo.CurrentCulture, _nomFournisseurRB);
        }

        private void FinaliserRepresentationRapport(TreatmentState etatRapport)
        {
            // Closes the report: DateFin becomes the current time, and the computed state replaces
            // InProgress.
            _representationRapport.RepresentationEntete.DateFin = DateTime.Now;
            _representationRapport.RepresentationEntete.Etat = etatRapport;
        }

        #endregion
    }
}
