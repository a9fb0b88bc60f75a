using System;
using System.Globalization;
using System.IO;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using TypeStockageFichierRejet = Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations.TypeStockageFichierRejet;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Classe permettant la génération et l'intégration de fichiers COFTW.
    /// </summary>
    public class EchangeCOFTWManager : EchangePrestManager
    {
        #region Attributs privés
        /// <summary>
        /// Stocke si la génération est fait depuis WWZ.
        /// </summary>
        private readonly bool _estGenereDepuisWWZ;

        /// <summary>
        /// Code du dossier lors de l'intégration du fichier COFTW.
        /// </summary>
        private readonly string _codeDossierFichier;

        #endregion
        #region Constructeurs
        /// <summary>
        /// Constructeur EchangeCOFTWManager.
        /// </summary>
        /// <param name="idTraitement">Identifiant du rapport.</param>
        /// <param name="appelant">Enumération du type d'appelant de l'échange.</param>
        public EchangeCOFTWManager(Guid idTraitement, TypeAppelantEchange appelant)
            : base(idTraitement, appelant)
        {
        }

        /// <summary>
        /// Constructeur EchangeCOFTWManager.
        /// </summary>
        /// <param name="idTraitement">Identifiant du rapport.</param>
        /// <param name="appelant">Enumération du type d'appelant de l'échange.</param>
        /// <param name="estGenereDepuisWWZ">Indique si la génération est fait depuis WWZ.</param>
        public EchangeCOFTWManager(Guid idTraitement, TypeAppelantEchange appelant, bool estGenereDepuisWWZ)
            : base(idTraitement, appelant)
        {
            // Only this constructor sets the flag to true; the other two leave it false, so the
            // dispatch-file start-of-report text uses the folder header unless the caller asks for
            // the WWZ variant.
            _estGenereDepuisWWZ = estGenereDepuisWWZ;
        }

        /// <summary>
        /// Constructeur EchangeCOFTWManager.
        /// </summary>
        /// <param name="idTraitement">Identifiant du rapport.</param>
        /// <param name="appelant">Enumération du type d'appelant de l'échange.</param>
        /// <param name="codeDossier">Code du dossier lors de l'intégration du fichier COFTW.</param>
        /// <remarks>Utilisé pour l'intégration du fichier COFTW.</remarks>
        public EchangeCOFTWManager(Guid idTraitement, TypeAppelantEchange appelant, string codeDossier)
            : base(idTraitement, appelant)
        {
            // This folder code is read only by the reception report header. Managers built with
            // the other constructors pass null to that header builder.
            _codeDossierFichier = codeDossier;
            // Set explicitly so the reading path never takes the WWZ branch when the
            // start-of-report text is built for dispatch.
            _estGenereDepuisWWZ = false;
        }
        #endregion

        /// <summary>
        /// Générer un fichier COFTW à l'aide d'une définition.
        /// </summary>
        /// <param name="repertoireTravailBrique">Répertoire dans lequel sera créé le fichier COFTW.</param>
        /// <param name="definitionFormatCOFTW">
        /// Définition à l'aide de laquelle sera crée le fichier.
        /// </param>
        public void GenererFichierCOFTW(DirectoryInfo repertoireTravailBrique, DefinitionFormatCOFTWEchangePrest definitionFormatCOFTW)
        {
            #region Debug
            // Tracing is checked before and after generation. The definition is traced here and
            // again in the internal method, so it appears twice in the trace when tracing is on.
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerDefinitionEnvoi<DefinitionFormatCOFTWEchangePrest>(definitionFormatCOFTW);
            }
            #endregion // Debug

            // The file trace below reads the work directory after the pilot has run, so it shows
            // what generation left on disk.
            this.InternalGenererFichierCOFTW(repertoireTravailBrique, definitionFormatCOFTW);

            #region Debug
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerFichierEchangeEnvoi(repertoireTravailBrique.FullName, TypeFichierEchangeImporte.FormatCOFTW);
            }
            #endregion
        }

        /// <summary>
        /// Crée un fichier COFTW à l'aide d'une définitionFormatCOFTW et le stocke sur le disque.
        /// </summary>
        /// <param name="repertoireTravailBrique">Dossier de sortie du fichier COFTW.</param>
        /// <param name="definitionFormatCOFTW">Définition d'envoi du fichier COFTW.</param>
        private void InternalGenererFichierCOFTW(DirectoryInfo repertoireTravailBrique, DefinitionFormatCOFTWEchangePrest definitionFormatCOFTW)
        {
            #region Debug
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerDefinitionEnvoi<DefinitionFormatCOFTWEchangePrest>(definitionFormatCOFTW);
            }
            #endregion // Debug

            // Export direction: the SQL provider is the source and the file provider writes into
            // the work directory. The reject storage type is Importation even though this is an
            // export.
            ContexteSQLVersFichierFormatCOFTWEchangePrest contexte =
                new ContexteSQLVersFichierFormatCOFTWEchangePrest(new FournisseurSupportSQLDonneesEchangePrest(new Version(), TypeStockageFichierRejet.Importation), new FournisseurSupportFichierDonneesEchangePrest(new Version(), repertoireTravailBrique))
                                        {
                                            Definition = definitionFormatCOFTW
                                        };
            // The pilot type depends on the caller, so consolidation runs use the consolidation
            // subclass while still being typed as the COFTW pilot.
            EnvoiClientPiloteFormatCOFTWEchangePrest pilote = this.DonnerPiloteClientFormatCOFTW(this.Appelant, contexte);
            // Subscribe before Execute so that a completion raised during Execute still reaches
            // PiloteExecutionTerminee.
            pilote.ExecutionTerminee += this.PiloteExecutionTerminee;
            // The progress window is opened only after Execute returns. Changing this order
            // changes which pilot notifications the window sees.
            pilote.Execute();

            //On lance la fenêtre de progression sur le premier appel du pilote
            this.Notifieur.LancerFenetreProgression();
        }

        /// <summary>
        /// Méthode permettant d'instancier le bon pilote suivant le type d'appelant.
        /// </summary>
        /// <param name="appelant">Appelant de l'échange.</param>
        /// <param name="contexte">Contexte de de formatage.</param>
        /// <returns>Le pilote correspondant au type appelant.</returns>
        private EnvoiClientPiloteFormatCOFTWEchangePrest DonnerPiloteClientFormatCOFTW(TypeAppelantEchange appelant, ContexteSQLVersFichierFormatCOFTWEchangePrest contexte)
        {
            EnvoiClientPiloteFormatCOFTWEchangePrest pilote;
            // AideCloture, Interface and any unlisted caller all get the plain COFTW pilot; only
            // Consolidation gets a different class.
            switch (appelant)
            {
                case TypeAppelantEchange.AideCloture:
                case TypeAppelantEchange.Interface:
                    pilote = new EnvoiClientPiloteFormatCOFTWEchangePrest(contexte, this.Notifieur, this.IdentifiantRapport);
                    break;
                case TypeAppelantEchange.Consolidation:
                    pilote = new EnvoiClientPiloteConsolidationEchangePrest(contexte, this.Notifieur, this.IdentifiantRapport);
                    break;
                default:
                    pilote = new EnvoiClientPiloteFormatCOFTWEchangePrest(contexte, this.Notifieur, this.IdentifiantRapport);
                    break;
            }

            return pilote;
        }

        /// <summary>
        /// Méthode permettant d'intégrer un fichier COFTW à la base de données.
        /// </summary>
        /// <param name="repertoireTravailBrique">Répertoire dans lequel est contenu le fichier COFTW.</param>
        /// <param name="definitionFormatCOFTW">
        /// Définition à l'aide de laquelle sera intégré le fichier.
        /// </param>
        public void IntegrationFichierCOFTW(DirectoryInfo repertoireTravailBrique, DefinitionFormatCOFTWEchangePrest definitionFormatCOFTW)
        {
            #region Debug            
            // Both the definition and the received file are traced here and again in the internal
            // method.
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerDefinitionReception<DefinitionFormatCOFTWEchangePrest>(definitionFormatCOFTW);
                EchangePrestataireDebugHelper.TracerFichierEchangeReception(repertoireTravailBrique.FullName, TypeFichierEchangeImporte.FormatCOFTW);
            }
            #endregion

            this.InternalIntegrationFichierCOFTW(repertoireTravailBrique, definitionFormatCOFTW);
        }

        /// <summary>
        /// Intégrer un fichier COFTW à l'aide d'une définition.
        /// </summary>
        /// <param name="repertoireTravailBrique">Répertoire dans lequel est contenu le fichier COFTW.</param>
        /// <param name="definitionFormatCOFTW">
        /// Définition à l'aide de laquelle sera intégré le fichier.
        /// </param>
        private void InternalIntegrationFichierCOFTW(DirectoryInfo repertoireTravailBrique, DefinitionFormatCOFTWEchangePrest definitionFormatCOFTW)
        {
            #region Debug            
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerDefinitionReception<DefinitionFormatCOFTWEchangePrest>(definitionFormatCOFTW);
                EchangePrestataireDebugHelper.TracerFichierEchangeReception(repertoireTravailBrique.FullName, TypeFichierEchangeImporte.FormatCOFTW);
            }
            #endregion

            // Reception direction: the file provider reads from the work directory and the SQL
            // provider receives the data. The argument order is the reverse of the export context.
            ContexteFichierFormatCOFTWVersSQLEchangePrest contexte =
                new ContexteFichierFormatCOFTWVersSQLEchangePrest(new FournisseurSupportFichierDonneesEchangePrest(new Version(), repertoireTravailBrique),
                                                                  new FournisseurSupportSQLDonneesEchangePrest(new Version(), TypeStockageFichierRejet.Importation));
            // The ECR reception type must be set on the definition before it is attached to the
            // context and the pilot is built.
            definitionFormatCOFTW.TypeReceptionECR = this.DonnerTypeReceptionECR();
            contexte.Definition = definitionFormatCOFTW;
            ReceptionClientPiloteFormatCOFTWEchangePrest pilote = new ReceptionClientPiloteFormatCOFTWEchangePrest(contexte, this.Notifieur, this.IdentifiantRapport);
            pilote.ExecutionTerminee += this.PiloteExecutionTerminee;
            pilote.Execute();

            //On lance la fenêtre de progression sur le premier appel du pilote
            this.Notifieur.LancerFenetreProgression();

            // The report is closed only after the progress window returns, so the pilot's final
            // messages are written before the report ends.
            pilote.TerminerRapport();
        }

        /// <summary>
        /// Donner le texte du début du rapport du traitement.
        /// </summary>
        /// <param name="estEnvoi">Indique si c'est l'envoi.</param>
        /// <returns>Le texte du début du rapport.</returns>
        protected override string DonnerTexteDebutRapport(bool estEnvoi)
        {
            StringBuilder texteDebut = new StringBuilder();
            // Envoi
            if (estEnvoi)
            {
                // A WWZ-triggered generation shows only a dotted line and the COFTW generation
                // title, with no folder, user or date header.
                if (this._estGenereDepuisWWZ)
                {
                    texteDebut.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee"));
                    texteDebut.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.GenerationFichierCOFTW"));
                }
                else
                {
                    // The date uses the "G" format in the current culture, for example 31/12/2024
                    // 14:05:00 under fr-FR.
                    texteDebut.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", this.CodeDossier, this.Collaborateur, DateTime.Now.ToString("G", System.Globalization.CultureInfo.CurrentCulture)));
                    switch (this.Appelant)
                    {
                        case TypeAppelantEchange.Interface:
                            texteDebut.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutEnvoiInterface"));
                            break;
                        case TypeAppelantEchange.Consolidation:
                            texteDebut.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutEnvoiConsolidation"));
                            break;
                        default:
                            texteDebut.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutEnvoi"));
                            break;
                    }
                }
            }
            else // Réception
            {
                // The reception header is always written, even when no file info is set; in that
                // case nothing follows it.
                texteDebut.AppendLine(DonnerEnteteRapportReception());
                if (this.InfoFichier != null)
                {
                    // Dans le cadre de WWZ , ce texte est ajouté par le gestionnaire de WWZ
                    if (this.Appelant != TypeAppelantEchange.EuroData)
                    {
                        // The file name is inserted into text looked up in the current UI
                        // language, while the other report lines use the default lookup.
                        texteDebut.Append(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutReceptionECR", CultureInfo.CurrentUICulture, this.InfoFichier.Name));
                    }
                    else
                    {
                        texteDebut.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutReception"));
                    }
                }
            }

            return texteDebut.ToString();
        }

        /// <summary>
        /// Méthode permettant de transmettre la notification aux subscriber.
        /// </summary>
        /// <param name="br">Contenu du rapport.</param>
        public void OnNext(BusinessResult br)
        {
            // Forwards the result as-is to the notifier's subscribers; this manager adds nothing
            // to it.
            this.Notifieur.OnNext(br);
        }

        /// <summary>
        /// Méthode permettant d'obtenir le nom du fichier pour un nouveau dossier, le code pour un dossier
        /// en paramètre ou une chaine vide dans les autres cas.
        /// </summary>
        private string DonnerEnteteRapportReception()
        {
            // Passes the manager's folder code alongside the folder code given to the constructor,
            // so the header can tell the two cases apart.
            return EchangesRapportRules.DonnerEnteteRapportReceptionCOFTW(this.CodeDossier, this._codeDossierFichier, this.Collaborateur);
        }
    }
}
