using System;
using System.Globalization;
using System.IO;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using System.Xml.Serialization;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using TypeStockageFichierRejet = Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations.TypeStockageFichierRejet;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangeWWZManager : EchangePrestManager
    {
        #region Public_Static

        /// <summary>
        /// Méthode statique utile pour le passage d'un appel via ligne de commande permettant d'intégrer un fichier d'échange WWZ.
        /// </summary>
        /// <param name="identifiantTraitement">Id d'identification du rapport que l'on aura besoin d'afficher.</param>
        /// <param name="cheminFichierAImporter">Chemin du fichier WWZ à intégrer.</param>        
        /// <returns>BisnessResult</returns>
        public static BusinessResult IntegrationFichierWWDZ(Guid identifiantTraitement, string cheminFichierAImporter)
        {
            // Used from the command line; the caller's identifier is also the report identifier
            // used to display the grid at the end.
            BusinessResult br = new BusinessResult();

            //repertoire de la brique d'échange
            DirectoryInfo repertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
            // The finally block removes the work directory even when copying, reading or
            // deserializing fails.
            try
            {
                BusinessResult resultFichierTravail = ReceptionEchangePrestUIRules.CreerFichierDeTravail(repertoireTravailBrique, cheminFichierAImporter);
                // A copy failure is only merged; the definition file is still opened afterwards,
                // and a missing file throws before any integration starts.
                br.Merge(resultFichierTravail);

                DefinitionFormatV13EchangePrestSerialisable definition = null;

                // The definition is read from a file named "definition" inside the work directory,
                // which the working-file copy is expected to have created.
                using (FileStream fs = new FileStream(Path.Combine(repertoireTravailBrique.FullName, "definition"), FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DefinitionFormatV13EchangePrestSerialisable));
                    definition = (DefinitionFormatV13EchangePrestSerialisable)serializer.Deserialize(fs);
                }

                DefinitionFormatV13EchangePrest resultat;
                resultat = ReceptionEchangePrestRules.TransformerDefinitionSerialisableEnDefinition(definition);

                // A null transformed definition skips integration, closing and displaying the
                // report, and deleting the source file, so the result holds only the copy
                // messages.
                if (resultat != null)
                {
                    // EuroData as the caller makes the COFTW start-of-report text leave out the
                    // ECR line; in this class it has no effect on the header.
                    using (EchangeWWZManager ienge = new EchangeWWZManager(identifiantTraitement, TypeAppelantEchange.EuroData))
                    {
                        ienge.InitialiserRapportTraitement(new FileInfo(cheminFichierAImporter));
                        ienge.IntegrationFichierWWZ(resultat, repertoireTravailBrique);
                        FileInfo fichier = new FileInfo(cheminFichierAImporter);
                        // The report is closed before the imported file is deleted and before the
                        // report is displayed.
                        br.Merge(ienge.ClotureRapport());
                        // The caller's source file is deleted after integration; it is not the
                        // copy in the work directory.
                        br.Merge(ienge.SupprimerFichier(fichier));

                        //On affiche le rapport indiqué pour le service d'import lancé par WWZ
                        br.Merge(AfficherRapportSuivantIdFonctionnel(identifiantTraitement, TypeRapportAffiche.FormatPresentationGrille, EnumTreatmentType.CONTROL_IMPORTEDATA_ECR));
                    }
                }

            }
            finally
            {
                // destruction des répertoires de travail
                EchangePrestUIRulesBase.SuppressionDesRepertoiresDeTravail(repertoireTravailBrique);
            }

            return br;
        }
        #endregion // Public_Static

        #region Constructeur
        public EchangeWWZManager(Guid identifiantRapport, TypeAppelantEchange appelant)
            : base(identifiantRapport, appelant)
        {
        }
        #endregion // Constructeur

        #region Méthodes Privées - Export

        /// <summary>
        /// Générer un fichier IFS à l'aide d'une définition.
        /// </summary>
        /// <param name="repertoireTravailBrique">Répertoire dans lequel sera créé le fichier IFS.</param>
        /// <param name="definitionFormatV13">
        /// Définition à l'aide de laquelle sera crée le fichier.
        /// </param>
        public Guid GenererFichierIFS(DefinitionFormatV13EchangePrest definitionFormatV13, DirectoryInfo repertoireTravailBrique)
        {
            #region Debug
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerDefinitionEnvoi<DefinitionFormatV13EchangePrest>(definitionFormatV13);
            }
            #endregion // Debug

            // Returns the pilot's processing identifier so the caller can display the child
            // report.
            Guid idTraitementFils = this.InternalGenererFichierIFS(definitionFormatV13, repertoireTravailBrique);

            #region Debug
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerFichierEchangeEnvoi(repertoireTravailBrique.FullName, TypeFichierEchangeImporte.FormatV13);
            }
            #endregion
            return idTraitementFils;
        }

        /// <summary>
        /// Crée un fichier V13 à l'aide d'une définitionV13 et le stocke sur le disque.
        /// </summary>
        /// <param name="definitionFormatV13">Définition d'envoi du fichier.</param>
        /// <param name="repertoireTravailBrique">Dossier de sortie du fichier IFS.</param>
        /// <returns>Guid du pilote.</returns>
        private Guid InternalGenererFichierIFS(DefinitionFormatV13EchangePrest definitionFormatV13, DirectoryInfo repertoireTravailBrique)
        {
            // Export to V13 format: the SQL source writes to a file in the work directory. The
            // reject storage type is again Importation.
            ContexteSQLVersFichierFormatV13EchangePrest contexte = 
                new ContexteSQLVersFichierFormatV13EchangePrest(new FournisseurSupportSQLDonneesEchangePrest(new Version(), TypeStockageFichierRejet.Importation), new FournisseurSupportFichierDonneesEchangePrest(new Version(), repertoireTravailBrique))
                                        {
                                            Definition = definitionFormatV13
                                        };
            EnvoiClientPiloteFormatV13EchangePrest pilote = new EnvoiClientPiloteFormatV13EchangePrest(contexte, this.Notifieur, this.IdentifiantRapport);
            // Subscribe before Execute so that completion is not missed.
            pilote.ExecutionTerminee += this.PiloteExecutionTerminee;
            pilote.Execute();

            //On lance la fenêtre de progression sur le premier appel du pilote
            this.Notifieur.LancerFenetreProgression();

            // Read after the progress window has closed, once the pilot has finished.
            return pilote.IdentifiantTraitement;
        }
        #endregion // Méthodes Privées - Export

        #region Méthodes publiques - Intégration

        /// <summary>
        /// Méthode permettant d'intégrer un fichier IFS à la base de données.
        /// </summary>
        /// <param name="repertoireTravailBrique">Répertoire dans lequel est contenu le fichier IFS.</param>
        /// <param name="definitionFormatWWZ">
        /// Définition à l'aide de laquelle sera intégré le fichier.
        /// </param>
        public void IntegrationFichierWWZ(DefinitionFormatV13EchangePrest definitionFormatWWZ, DirectoryInfo repertoireTravailBrique)
        {
            #region Debug            
            if (EchangePrestataireDebugHelper.ModeTraceActif)
            {
                EchangePrestataireDebugHelper.TracerDefinitionReception<DefinitionFormatV13EchangePrest>(definitionFormatWWZ);
                EchangePrestataireDebugHelper.TracerFichierEchangeReception(repertoireTravailBrique.FullName, TypeFichierEchangeImporte.FormatV13);
            }
            #endregion

            this.InternalIntegrationFichierWWZ(definitionFormatWWZ, repertoireTravailBrique);
        }
        #endregion // Méthodes publiques - Intégration

        #region Méthodes Privées - Intégration
        /// <summary>
        /// Intégrer un fichier IFS à l'aide d'une définition.
        /// </summary>
        /// <param name="repertoireTravailBrique">Répertoire dans lequel est contenu le fichier IFS.</param>
        /// <param name="definitionFormatWWZ">
        /// Définition à l'aide de laquelle sera intégré le fichier.
        /// </param>
        private void InternalIntegrationFichierWWZ(DefinitionFormatV13EchangePrest definitionFormatWWZ, DirectoryInfo repertoireTravailBrique)
        {
            // File-to-SQL reception, with the provider order reversed compared with the export.
            ContexteFichierFormatV13VersSQLEchangePrest contexte =
                new ContexteFichierFormatV13VersSQLEchangePrest(new FournisseurSupportFichierDonneesEchangePrest(new Version(), repertoireTravailBrique),
                                                                  new FournisseurSupportSQLDonneesEchangePrest(new Version(), TypeStockageFichierRejet.Importation));
            contexte.Definition = definitionFormatWWZ;
            ReceptionClientPiloteFormatV13EchangePrest pilote = new ReceptionClientPiloteFormatV13EchangePrest(contexte, this.Notifieur, this.IdentifiantRapport);
            pilote.ExecutionTerminee += this.PiloteExecutionTerminee;
            pilote.Execute();

            //On lance la fenêtre de progression sur le premier appel du pilote
            this.Notifieur.LancerFenetreProgression();

            // The end-of-reception message is sent after the progress window closes, so it follows
            // the pilot's own notifications in the report.
            NotificationEchangesPrest notification = new NotificationEchangesPrest();

            StringBuilder texte = new StringBuilder();
            // The dotted line is looked up in the current UI language, while the end message uses
            // the default lookup with the date formatted as "G" in the current culture.
            texte.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", CultureInfo.CurrentUICulture));
            texte.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinReception", DateTime.Now.ToString("G", System.Globalization.CultureInfo.CurrentCulture)));
            notification.Message = texte.ToString();
            notification.DetailRapportConcept = new DetailRapportConcept();
            notification.DetailRapportConcept.TypeNotification = TypeNotification.Information;

            Notifieur.OnNext(notification);
        }
        #endregion // Méthodes Privées - Intégration

        /// <summary>
        /// Donner le texte du début du rapport du traitement.
        /// </summary>
        /// <param name="estEnvoi">Indique si c'est l'envoi.</param>
        /// <returns>Le texte du début du rapport.</returns>
        protected override string DonnerTexteDebutRapport(bool estEnvoi)
        {
            String texteDebut;

            // Unlike COFTW, the folder header is always included here, for both dispatch and
            // reception.
            texteDebut = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.EnTeteDossier", this.CodeDossier, this.Collaborateur, DateTime.Now.ToString("G", System.Globalization.CultureInfo.CurrentCulture)) + Environment.NewLine;
            if (estEnvoi)
            {
                texteDebut += ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutEnvoi");
            }
            else
            {
                texteDebut += ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DebutReception");
            }

            return texteDebut;
        }
    }
}
