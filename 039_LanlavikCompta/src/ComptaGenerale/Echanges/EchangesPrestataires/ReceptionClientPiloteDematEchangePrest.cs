/*
 * Drives the reception of a dematerialized file. ObtenirExecutable builds the
 * FeuillePiloteIntegrationClientDemat that runs the work. Afterwards, ApresExecutionDerivee reads
 * the sheet's result and fetches the GED document settings. It then has the service enrich the
 * received associated documents before classing them, and when everything succeeds it moves the
 * source file into the archive folder. Documents not moved by a first classing pass go through a
 * second pass, and those still left are handed, with the temporary folder given at construction,
 * to CopierListeDocumentPourZIP. Failures are not thrown but pushed to Notifiable, and
 * TerminerRapport closes the report with an end line.
 */
using System;
using Lanlavik.Data;
using System.Linq;
using System.Text;
using System.IO;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;

using Lanlavik.Notify;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class ReceptionClientPiloteDematEchangePrest : ReceptionClientPiloteFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Set only by the four-argument constructor, otherwise null. It is the destination passed
        /// for documents that stay unclassed.
        /// </summary>
        private readonly string _repertoireTemp;

        #region Constructeurs

        /// <summary>
        /// Constructeur du Pilote de Reception dématérialisé.
        /// </summary>
        /// <param name="contexte"></param>
        public ReceptionClientPiloteDematEchangePrest(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte)
            : this(contexte, null)
        {

        }

        /// <summary>
        /// Constructeur du Pilote de Reception dématérialisé.
        /// </summary>
        /// <param name="contexte"></param>
        /// <param name="notifiable"></param>
        public ReceptionClientPiloteDematEchangePrest(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable)
            : base(contexte, notifiable)
        {
            
        }

        /// <summary>
        /// Constructeur du Pilote de Reception dématérialisé.
        /// </summary>
        /// <param name="contexte"></param>
        /// <param name="notifiable"></param>
        /// <param name="identifiantTraitement"></param>
        public ReceptionClientPiloteDematEchangePrest(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement)
            : base(contexte, notifiable, identifiantTraitement)
        {

        }

        /// <summary>
        /// Constructeur du Pilote de Reception dématérialisé.
        /// </summary>
        /// <param name="contexte"></param>
        /// <param name="notifiable"></param>
        /// <param name="identifiantTraitement"></param>
        /// <param name="repertoireTemp"></param>
        public ReceptionClientPiloteDematEchangePrest(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement, string repertoireTemp)
            : base(contexte, notifiable, identifiantTraitement)
        {
            _repertoireTemp = repertoireTemp;
        }

        #endregion Constructeurs

        #region Executable

        /// <summary>
        /// Executable
        /// </summary>
        /// <returns></returns>
        public override Lanlavik.Executable.IExecutable ObtenirExecutable()
        {
            // Kept in Feuille because ApresExecutionDerivee reads its Resultat once the run is
            // over.
            Feuille = new FeuillePiloteIntegrationClientDemat(Contexte, IdentifiantTraitement, Notifiable);
            return Feuille;
        }

        #endregion Executable
        
        #region Apres execution

        /// <summary>
        /// Runs after the sheet. It classes the received documents and archives the source file,
        /// and it reports any failure as a notification rather than an exception.
        /// </summary>
        protected override void ApresExecutionDerivee()
        {
            ((ProgressionEchange)Notifiable).LinkedId = IdentifiantTraitement;

            BusinessResult<ParametreRetourEchangePrestCOFTW> resultat = Feuille.Resultat;

            BusinessResult resultatGestionDoc = new BusinessResult();

            // Merged first so that a failure of the sheet itself prevents both classing and
            // archiving.
            resultatGestionDoc.Merge(resultat);

            NotificationEchangesPrest notif = new NotificationEchangesPrest();

            // The GED settings are fetched even when the run failed; their errors are merged into
            // the same result.
            BusinessResult<ParamDocumentGed> paramDocumentGed = new FournisseurParametrageGED().ObtenirParamDocumentGed();

            resultatGestionDoc.Merge(paramDocumentGed);

            if (resultatGestionDoc.IsSuccess)
            {
                // Classing is attempted only when both the run and the GED settings succeeded.
                resultatGestionDoc.Merge(ClasserDocument(paramDocumentGed.Value, resultat.Value, notif));

                if (resultatGestionDoc.IsSuccess)
                {
                    // Reached only when classing also succeeded; in any other case the source file
                    // stays where it was.
                    FileInfo fichierTraite = new FileInfo(Contexte.Definition.CheminFichierDematOrigine);
                    // With no archive folder configured, the source file is left in place.
                    if (Contexte.Definition.RepertoireArchivageDemat != null)
                    {                        
                        // A file of the same name is deleted first, because File.Move throws when
                        // the destination already exists.
                        if (File.Exists(Path.Combine(Contexte.Definition.RepertoireArchivageDemat.FullName, fichierTraite.Name)))
                        {
                            File.Delete( Path.Combine(Contexte.Definition.RepertoireArchivageDemat.FullName, fichierTraite.Name));
                        }
                        File.Move(fichierTraite.FullName, Path.Combine(Contexte.Definition.RepertoireArchivageDemat.FullName, fichierTraite.Name));
                    }
                }
                else
                {
                    Notifiable.OnNext(new NotificationEchangesPrest() { BusinessResult = resultatGestionDoc });
                }
            }
            else
            {
                // Run or settings failure: the combined errors are notified and classing is
                // skipped.
                Notifiable.OnNext(new NotificationEchangesPrest() { BusinessResult = resultatGestionDoc });
            }

            // The base step runs in every case, after the file was archived or the error was
            // notified.
            base.ApresExecutionDerivee();
        }

        /// <summary>
        /// Méthode classant les documents reçus
        /// </summary>
        /// <param name="paramDocumentGed"></param>
        /// <param name="parametreRetourEchangePrest"></param>
        /// <param name="notif"></param>
        /// <returns></returns>
        private BusinessResult ClasserDocument(ParamDocumentGed paramDocumentGed, ParametreRetourEchangePrest parametreRetourEchangePrest, NotificationEchangesPrest notif)
        {
            // Collects the service result and both classing passes, so one failure anywhere makes
            // the whole result fail.
            BusinessResult globalResult = new BusinessResult();
            //Enrichissement les infos de classement
            var fluxResult = ServiceProviderHelper<IEchangePrestService>.Instance.ClasserDocument(Contexte.Definition.DossierId, paramDocumentGed, Contexte.Source.WorkDirectory.FullName, parametreRetourEchangePrest.ListeDocumentAssocieRecu);

            // When the service returns no value, only its errors are kept and nothing is classed.
            globalResult.Merge(fluxResult);

            if (fluxResult.Value != null)
            {
                //Classement des documents
                var resultClassementDoc = GestionnaireFichierGEDRules.ClasserDocuments(fluxResult.Value);
                globalResult.Merge(resultClassementDoc);
                if (resultClassementDoc.Value != null)
                {
                    // Documents moved by the first pass are reported right away through the shared
                    // notif.
                    if (resultClassementDoc.Value.ListeDocumentsDeplaces.Count > 0)
                    {
                        notif.Message = GestionnaireFichierGEDRules.ObtenirNotifiationDocumentClasses(resultClassementDoc.Value.ListeDocumentsDeplaces);
                        Notifiable.OnNext(notif);
                    }
                    // Documents not moved get a second pass, which classes the same infos again
                    // and sends leftovers to the temporary folder.
                    if (resultClassementDoc.Value.ListeDocumentsNonDeplaces.Count > 0)
                    {
                        globalResult.Merge(ExecuterTraitementDocument(fluxResult.Value, notif, _repertoireTemp));
                    }
                    // One error notification covers the service and both passes together.
                    if (!globalResult.IsSuccess)
                    {
                        Notifiable.OnNext(new NotificationEchangesPrest() { BusinessResult = globalResult });
                    }
                }
            }
            // Returned to ApresExecutionDerivee, where a failure here keeps the source file out of
            // the archive.
            return globalResult;
        }


        /// <summary>
        /// Execute traitement documents
        /// </summary>
        /// <param name="infosClassement"></param>
        /// <param name="notif"></param>
        /// <param name="cheminFichierRejet"></param>
        private BusinessResult ExecuterTraitementDocument(InfosClassementDocument infosClassement, NotificationEchangesPrest notif, string cheminFichierRejet)
        {
            BusinessResult globalResult = new BusinessResult();
            // Second classing of the same infos; only this pass reports documents still not moved.
            var resultClassementDoc = GestionnaireFichierGEDRules.ClasserDocuments(infosClassement);

            globalResult.Merge(resultClassementDoc);
            if (resultClassementDoc.Value != null)
            {
                if (resultClassementDoc.Value.ListeDocumentsDeplaces.Count > 0)
                {
                    // The same notif object is reused, so its Message is overwritten before each
                    // OnNext.
                    notif.Message = GestionnaireFichierGEDRules.ObtenirNotifiationDocumentClasses(resultClassementDoc.Value.ListeDocumentsDeplaces);
                    Notifiable.OnNext(notif);
                }
                if (resultClassementDoc.Value.ListeDocumentsNonDeplaces.Count > 0)
                {
                    notif.Message = GestionnaireFichierGEDRules.ObtenirNotifiationDocumentNonClasses(resultClassementDoc.Value.ListeDocumentsNonDeplaces);
                    Notifiable.OnNext(notif);

                    // Leftover documents go with cheminFichierRejet to CopierListeDocumentPourZIP;
                    // its result is merged so a failed copy fails the classing.
                    var resultatZip = GestionnaireFichierGEDRules.CopierListeDocumentPourZIP(resultClassementDoc.Value.ListeDocumentsNonDeplaces, cheminFichierRejet);
                    globalResult.Merge(resultatZip);
                }
            }
            return globalResult;

        }

        #endregion Apres execution

        /// <summary>
        /// Ends the report with a dotted line, then the end-of-reception line carrying the current
        /// local time.
        /// </summary>
        public override void TerminerRapport()
        {
            NotificationEchangesPrest notificationRapportTraitementFin = new NotificationEchangesPrest();
            //Ligne de fin de fin rapport Historique
            StringBuilder finRapport = new StringBuilder();
            finRapport.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", System.Globalization.CultureInfo.CurrentUICulture));
            // The "G" format gives the short date and long time in the current culture, so the
            // text follows the user's regional settings.
            finRapport.Append(ApplicationResources.Instance.GetStringByLanguage(System.Globalization.CultureInfo.CurrentUICulture, new string[] { "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinReceptionDemat" }, new object[] { DateTime.Now.ToString("G", System.Globalization.CultureInfo.CurrentCulture) }));
            notificationRapportTraitementFin.Message = finRapport.ToString();
            Notifiable.OnNext(notificationRapportTraitementFin);
        }

    }
}
