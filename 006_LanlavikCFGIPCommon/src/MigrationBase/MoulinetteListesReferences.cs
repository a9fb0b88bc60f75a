using Lanlavik.CFGIP.Common.ListesReferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Moulinette de la mise à jour des listes de références avec un fichier csv
    /// </summary>
    public class MoulinetteListesReferences : MoulinetteListesReferencesBase
    {
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="notifiable">objet notifiable pour affichage sur la console/vue</param>
        /// <param name="contexte">contexte service</param>
        /// <param name="listecheminsListeRef">liste des chemins csv des listes de references</param>
        public MoulinetteListesReferences(NotifiableMigrationBdd notifiable, IObjectProvider contexte,List<string> listecheminsListeRef)
        {
            // The list is stored by reference, not copied.
            _contexte = contexte;
            this.Notifiable = notifiable;
            _listeCheminsListeRef =  listecheminsListeRef;
        }
        /// <summary>
        /// liste des chemins csv des listes de references
        /// </summary>
        private List<String> _listeCheminsListeRef { get;  set; }
        private IObjectProvider _contexte;
        #endregion

        /// <summary>
        /// Moulinette pour lancer l'intégration de la liste de références
        /// </summary>
        protected override Lanlavik.Data.BusinessResult MoulineListesReferences()
        {
            // An empty list gives an empty BusinessResult and saves no report.
            return LancerIntegrationListesRefs(_listeCheminsListeRef);
        }

        /// <summary>
        /// Envoie les fichiers csv au service d'intégration des listes de références
        /// </summary>
        /// <param name="listeCheminsFichier">chemins des fichiers csv</param>
        /// <returns>Résultat avec erreurs et warnings</returns>
        private BusinessResult LancerIntegrationListesRefs(List<String> listeCheminsFichier)
        {
            // The start time is taken once, so every report shares it as its start date.
            DateTime debutIntegration = System.DateTime.Now;
            BusinessResult resultat = new BusinessResult();
            // A missing or unreadable file throws from the FileStream constructor and stops the
            // loop, leaving no result.
            foreach (String cheminFichierCsv in listeCheminsFichier)
            {
                //convertir string to stream
                using (FileStream stream = new FileStream(cheminFichierCsv, FileMode.Open, FileAccess.Read))
                {
                    //mise en place  des paramètres pour le streming
                    Lanlavik.ServiceModel.Streaming.StreamParameters stremingParams = new Lanlavik.ServiceModel.Streaming.StreamParameters();
                    // The stream stays open until the service call returns, and is disposed at the
                    // end of the using block.
                    stremingParams.InStream = stream;

                    //appel au service IntegrationListesReferences
                    ServiceModel.Streaming.ResponseBase streamResult = 
                    Lanlavik.ServiceModel.ServiceProviderHelper<IListesReferencesStreamingService>.Instance.IntegrerListesDeReferences(stremingParams);
                    // Errors are accumulated across files, so one failure also stops the reports
                    // for the files that follow.
                    resultat.Merge(streamResult.Br);
                }
                // A report is saved after every successful file, each one covering the time since
                // the start of the whole run.
                if (resultat.IsSuccess)
                {
                    //générer un traitement
                    Progiciel.Data.Treatment.TreatmentReport traitement = new Progiciel.Data.Treatment.TreatmentReport
                    {
                        DomainId = Progiciel.ServiceModel.ClientContext.Current.DomainId,
                        UserCode = Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login,
                        Title = ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.TitreMajListesRef"),
                        ComputerName = System.Environment.MachineName,
                        StartDate = debutIntegration,
                        EndDate = System.DateTime.Now,
                        TreatmentState = Progiciel.Data.Treatment.TreatmentState.Success,
                        Grouping = string.Empty,
                        Id = System.Guid.NewGuid(),
                        Comment = ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.TitreMajListesRef").ToCharArray(),
                        TreatmentType = new Progiciel.Data.Treatment.TreatmentType() { Id = Convert.ToInt16(EnumHelper.GetNumericValue(TypeTraitement.MiseAJourListesRef)) }
                    };
                    // Each report is saved on its own through the treatment service.
                    Progiciel.Treatment.TreatmentReportParameters parametres = new Progiciel.Treatment.TreatmentReportParameters();
                    parametres.TreatmentReports = new List<Progiciel.Data.Treatment.TreatmentReport>();
                    parametres.TreatmentReports.Add(traitement);
                    var resultB = Lanlavik.ServiceModel.ServiceProviderHelper<
                        Progiciel.Treatment.ITreatmentReportService>.Instance.Save(parametres);
                    // Merging the save result means a failure to save the report marks the whole
                    // run as failed.
                    resultat.Merge(resultB.Br);
                }

            }
            // The combined result of every file import and every report save.
            return resultat;
        }
    }
}
