using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Classe contenant les règles de gestion des échanges
    /// </summary>
    public static class EchangesRapportRules
    {
        #region EnvoiRapport
        /// <summary>
        /// Permet d'initialiser les rapport de traitement pour les envois et réceptions de fichiers
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="codeDossier">Code Dossier</param>
        /// <param name="codeColla">Code Collaborateur</param>
        /// <param name="typeRapport">Type du rapport à initialiser</param>
        /// <param name="identifiant">Identifiant du rapport à initialiser</param>
        /// <param name="infoFichier">Information du fichier</param>
        /// <param name="appelant">Type de l'appelant</param>
        /// <param name="texteDebutRapport">Texte initial du rapport</param>
        /// <param name="gestRapport">Gestionnaire de rapport</param>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult InitialiserRapportTraitement(int domaineId, string codeDossier, string codeColla, EnumTreatmentType typeRapport, Guid identifiant, FileSystemInfo infoFichier, TypeAppelantEchange appelant, string texteDebutRapport, IGestionnaireRapportEchange gestRapport)
        {
            BusinessResult resultat = new BusinessResult();

            StringBuilder sb = new StringBuilder();

            string titreRapport = string.Empty;
            // The title is resolved from the caller type alone. The start text and the file are
            // passed only because DonnerLibelle takes them, and they do not affect the title.
            titreRapport = DonnerLibelle(TypeLibelleDemande.TitreRapport, appelant, texteDebutRapport, infoFichier);

            // The first header line is the caller's texteDebutRapport returned unchanged, so a
            // null or empty value gives an empty first line rather than being skipped.
            sb.AppendLine(DonnerLibelle(TypeLibelleDemande.DebutRapport, appelant, texteDebutRapport, infoFichier));
            // The file line is only built when a file is given. DonnerLibelle also returns an
            // empty string for every caller except InterfaceEcritureReception, so the blank check
            // below is what keeps other callers from getting an empty line.
            if (infoFichier != null)
            {
                string textNomFichier = DonnerLibelle(TypeLibelleDemande.NomFichier, appelant, texteDebutRapport, infoFichier);
                if (!string.IsNullOrWhiteSpace(textNomFichier))
                {
                    sb.AppendLine(textNomFichier);
                }
            }
            // The dotted separator is added with Append, not AppendLine, so the header does not
            // end with a newline. The closing block written by TerminerEtCloturerRapport starts
            // with the same separator, which frames the lines written in between.
            sb.Append(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", CultureInfo.CurrentUICulture));

            // The report is created or reloaded first. The header is written only after that
            // succeeds, because writing needs an existing report with this identifier.
            BusinessResult<TreatmentReport> resultatInit = gestRapport.InitialiserRapport(domaineId, codeDossier, codeColla, titreRapport, typeRapport, identifiant);
            resultat.Merge(resultatInit);
            // A successful result with a null report writes nothing. The returned result then
            // holds only the initialisation messages.
            if (resultatInit.IsSuccess && resultatInit.Value != null)
            {
                // Write errors are merged into the same result, so a caller sees both
                // initialisation and writing problems in one object.
                resultat.Merge(gestRapport.EcrireDansRapport(domaineId, identifiant, typeRapport, sb.ToString()));
            }
            return resultat;
        }

        /// <summary>
        /// Procéde à l'écriture de fin de traitement puis à la clôture du rapport de traitement d'envoi d'écritures
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">Identifiant du rapport</param>
        /// <param name="typeRapport">Type de rapport de traitement</param>
        /// <param name="gestRapport">Interface de gestion des rapports</param>
        /// <returns> Le résultat de la demande de clôture du rapport de traitement </returns>
        public static BusinessResult<TreatmentState> TerminerEtCloturerRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport, IGestionnaireRapportEchange gestRapport)
        {
            // The returned result gathers the messages from the final write and from the closing.
            // Its Value comes only from the closing call.
            BusinessResult<TreatmentState> resultatCloture = new BusinessResult<TreatmentState>();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", CultureInfo.CurrentUICulture));

            // The "sent" word is looked up separately and injected into the FinEnvoi pattern
            // together with the current local time in general ("G") format, for example 31/01/2024
            // 14:05:09 under a French culture.
            string textbegin = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Envoye");
            sb.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinEnvoi", textbegin, DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));

            // The end text is written before closing, because a closed report must already hold
            // its final lines.
            resultatCloture.Merge(gestRapport.EcrireDansRapport(domaineId, rapportId, typeRapport, sb.ToString()));
            // Closing is attempted even if the write above failed. A write error therefore does
            // not prevent the report from being closed.
            BusinessResult<TreatmentState> resultat = gestRapport.CloturerRapport(domaineId, rapportId, typeRapport);

            resultatCloture.Merge(resultat);
            // The state given back is the one decided by the closing call, not by the write.
            resultatCloture.Value = resultat.Value;

            return resultatCloture;
        }

        /// <summary>
        /// Méthode permettant de retourner un libelle de rapport selon le paramètre passé en entrée
        /// </summary>
        /// <param name="typeLibelleDemande">Type de libelle du rapport à retourner</param>
        /// <param name="appelant">Appelant qui nous permet de déterminer le libelle approprié</param>
        /// <param name="texteDebutRapport">Texte de debut du rapport</param>
        /// <param name="infoFichier">Le fichier pour lequel on souhaite donner le libelle</param>
        /// <returns>Le libelle de rapport souhaité</returns>
        public static string DonnerLibelle(TypeLibelleDemande typeLibelleDemande, TypeAppelantEchange appelant, string texteDebutRapport, FileSystemInfo infoFichier)
        {
            string titreRapportEchanges = string.Empty;
            string libelleProgression = string.Empty;
            string libelleEncours = string.Empty;
            string textNomFichier = string.Empty;

            // Each caller type selects three resource keys: the report title, the progress title,
            // and the "in progress" label. Send callers use EnvoiEnCours or ExtractionEnCours, and
            // reception callers use ReceptionEnCours or IntegrationEnCours.
            switch (appelant)
            {
                case TypeAppelantEchange.InterfaceEcritureEnvoi:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportEnvoiEchangePrest");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionEchangePrestEnvoi");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnvoiEnCours");
                    break;
                case TypeAppelantEchange.InterfaceEcritureSortie:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportSortieEcritures");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionInterfaceSortieEcriture");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ExtractionEnCours");
                    break;
                case TypeAppelantEchange.EchangesCollabEnvoi:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportConsolidationDossierEnSortie");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionConsolidationEnvoyer");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ExtractionEnCours");
                    break;
                case TypeAppelantEchange.EchangeDCEnvoi:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportEnvoiDemat");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionDematEnvoyer");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ExtractionEnCours");
                    break;
                case TypeAppelantEchange.EchangeCynebexEnvoi:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportEnvoiEchangeCynebex");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionCynebexEnvoyer");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ExtractionEnCours");
                    break;
                case TypeAppelantEchange.EchangesSynchroEnvoi:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.TitreRapportSynchro");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionSynchroEnvoi");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ExtractionEnCours");
                    break;
                case TypeAppelantEchange.InterfaceEcritureReception:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportEchangePrest");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionEchangePrestReception");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ReceptionEnCours");
                    break;
                case TypeAppelantEchange.EchangeFacturesCynebexReception:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportReceptionCynebexFact");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionReceptionCynebexFact");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ReceptionEnCours");
                    break;
                case TypeAppelantEchange.EchangesCollabReception:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportInterfaceEntreeEcriture");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionInterfaceEntreeEcriture");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.IntegrationEnCours");
                    break;
                case TypeAppelantEchange.EchangesBilanReception:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportConsolidationDossierEnEntree");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionConsolidationRecevoir");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.IntegrationEnCours");
                    break;
                case TypeAppelantEchange.EchangeDCReception:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportDemat");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionDematReception");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.IntegrationEnCours");
                    break;
                case TypeAppelantEchange.EchangeCynebexReception:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportEchangeCynebex");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionCynebexReception");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.IntegrationEnCours");
                    break;
                case TypeAppelantEchange.EchangesSynchroReception:
                    titreRapportEchanges = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreRapportSynchroReception");
                    libelleProgression = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TitreProgressionSynchroReception");
                    libelleEncours = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.IntegrationEnCours");
                    break;

                // An unlisted caller type leaves all three labels empty, so every label request
                // for it returns an empty string.
                default:
                    break;
            }

            // The file name line is produced only for InterfaceEcritureReception with a known
            // file. Only the name is shown, without the directory.
            if (appelant == TypeAppelantEchange.InterfaceEcritureReception && infoFichier != null)
            {
                textNomFichier = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.NomFichier", CultureInfo.CurrentUICulture, infoFichier.Name);
            }

            // Only the requested label is returned. The other lookups made above are computed and
            // then discarded.
            switch (typeLibelleDemande)
            {
                case TypeLibelleDemande.TitreRapport:
                    return titreRapportEchanges;
                case TypeLibelleDemande.DebutRapport:
                    return texteDebutRapport;
                case TypeLibelleDemande.NomFichier:
                    return textNomFichier;
                case TypeLibelleDemande.TitreProgression:
                    return libelleProgression;
                case TypeLibelleDemande.SousTitreProgression:
                    return libelleEncours;
                // An unknown label type returns an empty string rather than throwing.
                default:
                    return "";
            }
        }
        #endregion

        #region Methode uniquement utilisées par la librairie Sage
        /// <summary>
        /// Procéde à la clotûre du rapport de traitement d'envoi d'écritures
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">Identifiant du rapport</param>
        /// <param name="typeRapport">type de rapport cadocdifié</param>
        /// <param name="fournisseur">Interface de gestion des rapports</param>
        /// <returns>Renvoi le resultat</returns>
        public static BusinessResult<TreatmentState> CloturerRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport, IGestionnaireRapportEchange fournisseur)
        {
            // The state starts as Inconnu and is replaced on every path below, so callers never
            // receive Inconnu from this method.
            BusinessResult<TreatmentState> resultatCloture = new BusinessResult<TreatmentState>();
            resultatCloture.Value = TreatmentState.Unknown;
            // The report object is only a search key built from the domain, type and identifier.
            // The stored report is loaded below.
            TreatmentReport rapportTraitement = new TreatmentReport { DomainId = domaineId, TreatmentType = new TreatmentType(), Id = rapportId, VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString() };
            // The treatment type identifier is the numeric value of the enumeration, narrowed to a
            // short.
            rapportTraitement.TreatmentType.Id = (short)typeRapport.GetNumericValue();

            BusinessResult<List<TreatmentReport>> listRapportTraitement = fournisseur.ChargerListeRapportTraitement(new List<TreatmentReport> { rapportTraitement });

            resultatCloture.Merge(listRapportTraitement);
            // Only the first loaded report is closed, even if several are returned.
            if (listRapportTraitement.IsSuccess && !listRapportTraitement.Value.IsNullOrEmpty())
            {
                TreatmentReport rapport = listRapportTraitement.Value[0];
                // A state already recorded, such as Erreur or Avertissement, is kept when closing.
                // Only a report still in Inconnu is closed as Successful.
                RapportTraitementHelper.TerminerRapport(rapport, rapport.TreatmentState != TreatmentState.Unknown ? rapport.TreatmentState : TreatmentState.Success);
                resultatCloture.Value = rapport.TreatmentState;
                // The closed report is saved back. Its save errors are merged, but the Value
                // already reflects the closing state.
                resultatCloture.Merge(fournisseur.EnregistrerListeRapportTraitement(new List<TreatmentReport> { rapport }));
            }
            else
            {
                // When the load fails or finds nothing, the result reports Erreur so that callers
                // do not treat a missing report as a success.
                resultatCloture.Value = TreatmentState.Error;
            }

            return resultatCloture;
        }

        /// <summary>
        /// Ecrit une lignée dans le rapport de traitement d'envoi d'écriture.
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">identifiant du rapport. </param>
        /// <param name="traitementOk">Indique si le traitement s'est bien déroulé.</param>
        /// <param name="typeRapport">type de rapport cadocdifié</param>
        /// <param name="contenuRapport">contenu du rapport.</param>
        /// <param name="fournisseur">Interface de gestion des rapports</param>
        /// <returns>Renvoi le résultat de l'opération</returns>
        public static BusinessResult EcrireRapport(int domaineId, Guid rapportId, bool traitementOk, EnumTreatmentType typeRapport, string contenuRapport, IGestionnaireRapportEchange fournisseur)
        {
            BusinessResult result = new BusinessResult();
            // An empty identifier or a blank content writes nothing and returns a successful,
            // empty result.
            if (!rapportId.IsNullOrEmpty() && !string.IsNullOrWhiteSpace(contenuRapport))
            {
                // Trailing line breaks are stripped and exactly one Environment.NewLine is added
                // back, so consecutive writes never leave blank lines. For example,
                // "Ligne\r\n\r\n" is stored as "Ligne" followed by one newline.
                string contenu = contenuRapport.TrimEnd('\r', '\n');
                TreatmentType treatmentType = new TreatmentType();
                treatmentType.Id = (short)typeRapport.GetNumericValue();
                // Each write also carries a state, Successful or Erreur, taken from traitementOk,
                // along with the executing assembly's version.
                TreatmentReport rapport = new TreatmentReport { DomainId = domaineId, TreatmentState = traitementOk ? TreatmentState.Success : TreatmentState.Error, TreatmentType = treatmentType, Id = rapportId, Comment = (contenu + Environment.NewLine).ToCharArray(), VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString() };
                result.Merge(fournisseur.EcrireListeRapportTraitement(new List<TreatmentReport> { rapport }));
            }

            return result;
        }

        /// <summary>
        /// Met dans un rapport de traitement les informations suivantes :
        /// codeDossier, le mode d'extraction (DC ou Dépôt) et la dernière date et heure d'extraction
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">Identifiant du rapport</param>
        /// <param name="traitementOk">Indicateur traitement OK (TreamentState Successufull) ou erreur (TreamentState error)</param>
        /// <param name="typeRapport">type de rapport cadocdifié</param>
        /// <param name="fournisseur">Interface de gestion des rapports</param>
        /// <returns>Renvoi le résultat</returns>
        public static BusinessResult MettreAJourEtatRapport(int domaineId, Guid rapportId, bool traitementOk, EnumTreatmentType typeRapport, IGestionnaireRapportEchange fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // The report is reloaded so that the state change is applied to the stored version,
            // not to a new object.
            BusinessResult<TreatmentReport> resultChargement = ChargerRapport(domaineId, rapportId, typeRapport, fournisseur);
            resultat.Merge(resultChargement);
            // Nothing changes when loading fails or the report does not exist. The merged messages
            // are the only trace of this.
            if (resultat.IsSuccess && resultChargement.Value != null)
            {
                // The state can only move between Inconnu and Successful, or from either of them
                // to Erreur. An Erreur, Avertissement or EnCours state is never overwritten, so a
                // later successful step cannot hide an earlier error.
                switch (resultChargement.Value.TreatmentState)
                {
                    case TreatmentState.Unknown:
                    case TreatmentState.Success:
                        TreatmentState etat = traitementOk ? TreatmentState.Success : TreatmentState.Error;
                        RapportTraitementHelper.ModifierEtat(resultChargement.Value, etat);
                        BusinessResult resultEnregistrement = fournisseur.EnregistrerListeRapportTraitement(new List<TreatmentReport> { resultChargement.Value });
                        resultat.Merge(resultEnregistrement);
                        break;
                    case TreatmentState.Error:
                    case TreatmentState.Warning:
                    case TreatmentState.InProgress:
                        break;
                    // Any state value outside the listed cases throws instead of being silently
                    // ignored.
                    default:
                        throw new InvalidOperationException(string.Format("{0} not exist", resultChargement.Value.TreatmentState));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Charger le rapport à partir de son type et son identifiant
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">identifiant du rapport. </param>
        /// <param name="typeRapport">type de rapport cadocdifié</param>
        /// <param name="fournisseur">Interface de gestion des rapports</param>
        /// <returns>Retourne l'objet métier communautaire TreatementReport à partir d'un identifiant avec le contenu du rapport.</returns>
        public static BusinessResult<TreatmentReport> ChargerRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport, IGestionnaireRapportEchange fournisseur)
        {
            BusinessResult<TreatmentReport> resultat = new BusinessResult<TreatmentReport>();

            // The search key carries the domain, the numeric treatment type and the identifier,
            // along with the executing assembly's version.
            TreatmentReport rapportTraitement = new TreatmentReport
            {
                DomainId = domaineId,
                TreatmentType = new TreatmentType { Id = (short)typeRapport.GetNumericValue() },
                Id = rapportId,
                VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
            };

            BusinessResult<List<TreatmentReport>> listeResult = fournisseur.ChargerListeRapportTraitement(new List<TreatmentReport> { rapportTraitement });
            resultat.Merge(listeResult);
            // When several reports match, only the first is returned. When none match, Value stays
            // null while the result can still be successful, which callers use to mean "not
            // found".
            if (listeResult.IsSuccess && !listeResult.Value.IsNullOrEmpty())
            {
                resultat.Value = listeResult.Value[0];
            }

            return resultat;
        }

        /// <summary>
        /// Permet d'initialiser les rapport de traitement pour les envois et réceptions de fichiers
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="codeDossier">Code Dossier</param>
        /// <param name="codeColla">Code Collaborateur</param>
        /// <param name="titreRapport">Titre du rapport</param>
        /// <param name="typeRapport">Type du rapport à initialiser</param>
        /// <param name="identifiant">Identifiant du rapport à initialiser</param>
        /// <param name="fournisseur">Interface de gestion des rapports</param>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult<TreatmentReport> InitialiserRapport(int domaineId, string codeDossier, string codeColla, string titreRapport, EnumTreatmentType typeRapport, Guid identifiant, IGestionnaireRapportEchange fournisseur)
        {
            BusinessResult<TreatmentReport> resultat = new BusinessResult<TreatmentReport>();

            TreatmentReport rapport = null;

            // The report is created only when loading it succeeded and found nothing. A failed
            // load never creates a duplicate report.
            BusinessResult<TreatmentReport> chargementRapport = ChargerRapport(domaineId, identifiant, typeRapport, fournisseur);
            resultat.Merge(chargementRapport);
            if (chargementRapport.IsSuccess)
            {
                rapport = chargementRapport.Value;
                if (rapport == null)
                {
                    // The new report records the current machine name along with the folder, the
                    // collaborator, the title and the type.
                    rapport = RapportTraitementHelper.Creer(domaineId,
                                                        codeDossier,
                                                        codeColla,
                                                        titreRapport,
                                                        Environment.MachineName,
                                                        typeRapport,
                                                        identifiant);
                    // The identifier is set again explicitly, so the saved report keeps the one
                    // the caller chose.
                    rapport.Id = identifiant;
                    resultat.Merge(fournisseur.EnregistrerListeRapportTraitement(new List<TreatmentReport> { rapport }));
                }
            }

            // Value is set only if every step succeeded, including the save of a new report. On
            // any failure the caller gets a null report with the error messages.
            if (resultat.IsSuccess)
            {
                resultat.Value = rapport;
            }

            return resultat;
        }
        #endregion

        #region Echanges Collaboratif
        /// <summary>
        /// Construit le texte du début du rapport pour Synchro.  
        /// </summary>
        /// <param name="estEnvoi">Est-ce envoi ou reception de synchro</param>
        /// <param name="codeDossier">Code Dossier</param>
        /// <param name="codeColla">Code Collaborateur</param>
        /// <returns>Le texte du début.</returns>
        public static string DonnerTexteDebutRapportSynchro(bool estEnvoi, string codeDossier, string codeColla)
        {
            StringBuilder textEntete = new StringBuilder();
            // Écriture des informations de l'opération :
            textEntete.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", codeDossier, codeColla, DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));

            // The second header line depends on the direction: DebutEnvoiSynchro for a send,
            // DebutReceptionSynchro otherwise.
            if (estEnvoi)
            {
                // Append is used without a newline, in the same way as the header in
                // InitialiserRapportTraitement, so the text does not end with a line break.
                textEntete.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutEnvoiSynchro"));
            }
            else
            {
                textEntete.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutReceptionSynchro"));
            }

            return textEntete.ToString();
        }

        /// <summary>
        /// Construit le texte du début du rapport pour la suppression des écritures existantes.  
        /// </summary>
        /// <param name="codeDossier">Code Dossier</param>
        /// <param name="codeColla">Code Collaborateur</param>
        /// <returns>Le texte du début.</returns>
        public static string DonnerTexteDebutRapportSuppressionEcri(string codeDossier, string codeColla)
        {
            StringBuilder textEntete = new StringBuilder();
            // Écriture des informations de l'opération :
            textEntete.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", codeDossier, codeColla, DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
            // This line is appended without a trailing newline, so the next text written continues
            // right after it.
            textEntete.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutSuppressionPrealablesEcritures"));

            return textEntete.ToString();
        }

        /// <summary>
        /// Construit le texte de fin du rapport de suppression d'écritures  
        /// </summary>
        /// <returns>Le texte de fin.</returns>
        public static string DonnerTexteFinRapportSuppressionEcri()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee"));
            // An extra newline is added after the AppendLine, so the end text finishes with one
            // blank line that separates it from whatever is written next.
            sb.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinSuppressionPrealablesEcritures", DateTime.Now.ToString("G", CultureInfo.CurrentCulture)) + Environment.NewLine);
            return sb.ToString();
        }

        /// <summary>
        /// Méthode qui permet de savoir si le rapport type a été créé avec un texte particulier (dans notre cas pour le moment uniquement en erreur critique)
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="identifiantRapport">Identifiant du rapport type a chercher</param>
        /// <param name="appelant">TypeAppelantEchange qui servira à déterminer le type de treatement pour aller chercher le rapport dans le gestionnaire</param>
        /// <param name="rapportNotification">Le fournisseur de rapport</param>
        /// <param name="codeDossier">Le code du dossier d'envoi ou de réception</param>
        /// <returns>Renvoit true si c'est le cas, renvoi false si ce n'est pas le cas ou autre probleme</returns>
        public static BusinessResult<bool> EstRapportEnEtatCritique(int domaineId, Guid identifiantRapport, TypeAppelantEchange appelant, IGestionnaireRapportEchange rapportNotification, string codeDossier)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;
            // The folder code is passed as the identifier of an information entry, so the load is
            // narrowed to that folder's report.
            TreatmentReportInformation infoTraitement = new TreatmentReportInformation { Id = codeDossier };
            Collection<TreatmentReportInformation> collecInfo = new Collection<TreatmentReportInformation> { infoTraitement };
            TreatmentReport rapportTraitement = new TreatmentReport { DomainId = domaineId, TreatmentType = new TreatmentType(), Id = identifiantRapport, VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString(), TreatmentReportInformations = collecInfo };
            // The treatment type is derived from the caller type through EchangesRules, so the
            // same caller must be used as when the report was created.
            rapportTraitement.TreatmentType.Id = (short)EchangesRules.DonnerTypeTraitement(appelant).GetNumericValue();

            BusinessResult<List<TreatmentReport>> listRapportTraitement = rapportNotification.ChargerListeRapportTraitement(new List<TreatmentReport> { rapportTraitement });

            resultat.Merge(listRapportTraitement);
            // A failed load or an empty list leaves Value as false, so "not critical" also covers
            // "not found" and errors. Callers must check IsSuccess to tell these cases apart.
            if (listRapportTraitement.IsSuccess && !listRapportTraitement.Value.IsNullOrEmpty())
            {
                TreatmentReport rapport = listRapportTraitement.Value.FirstOrDefault();
                if (rapport != null && rapport.TreatmentReportInformations != null && rapport.TreatmentReportInformations.HasElement())
                {
                    // Only the first information entry of the first report is examined.
                    TreatmentReportInformation informationRapport = rapport.TreatmentReportInformations.FirstOrDefault();
                    // The check uses object.Equals, so a null comment simply compares as false. It
                    // is an exact, case-sensitive match with the ERREURCRITIQUE constant.
                    if (informationRapport != null && object.Equals(informationRapport.Comment, CstEchangePrest.ERREURCRITIQUE))
                    {
                        resultat.Value = true;
                    }
                }
            }

            return resultat;
        }
        #endregion

        #region Echangefichiercotw
        /// <summary>
        /// Construction du texte d'entête pour la réception de fichier cotw.
        /// </summary>
        /// <param name="codeDossier">Code chargement de la TSF</param>
        /// <param name="codeDossierFichier">Code dossier provenant du fichier</param>
        /// <param name="codeCollaborateur">Code collaborateur</param>
        /// <returns>le libellé d'entête</returns>
        public static string DonnerEnteteRapportReceptionCOFTW(string codeDossier, string codeDossierFichier, string codeCollaborateur)
        {
            string textEBE;
            // The codes are compared after trimming and without regard to case, so " ab12" and
            // "AB12" count as the same folder. A blank folder code from the file always gives the
            // standard header.
            if (!string.IsNullOrWhiteSpace(codeDossierFichier) && string.Compare(codeDossier.Trim(), codeDossierFichier.Trim(), StringComparison.OrdinalIgnoreCase) != 0)
            {
                // Affichage de l'entête avec le code dossier différent
                textEBE = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnteteDossierCodeDifferent", codeDossier, codeDossierFichier, codeCollaborateur, DateTime.Now.ToString("G", CultureInfo.CurrentCulture));
            }
            else
            {
                textEBE = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", codeDossier, codeCollaborateur, DateTime.Now.ToString("G", CultureInfo.CurrentCulture));
            }

            return textEBE;
        }
        #endregion
    }
}
