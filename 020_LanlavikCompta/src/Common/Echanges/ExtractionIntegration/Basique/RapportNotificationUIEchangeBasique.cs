using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Executable.Enumeration;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    /// <summary>
    /// Représente le rapport d'une notification client
    /// </summary>
    public class RapportNotificationUIEchangeBasique<TNotification> : RapportNotificationClientEchangeBasique<TNotification>, IDisposable, IGestionProgressionEchangeBasique, IGestionRapportVisuelleEchangeBasique
        where TNotification : NotificationEchangeBasique, new()
    {
        // Fenetre de progression
        private ProgressionEchangeBasiqueForm _fenetreProgression;

        /// <summary>
        /// Constructeur pour une définition de traitement Echange unitaire
        /// </summary>
        public RapportNotificationUIEchangeBasique(Guid idTraitement, DefinitionEchangeBasique definition)
            : base(idTraitement, definition)
        {
            _fenetreProgression = new ProgressionEchangeBasiqueForm();
        }

        /// <summary>
        /// Gestion de la progresion d'un échange basique au traitement 
        /// </summary>
        /// <param name="percentage">Pourcentage d'avancement</param>
        /// <param name="etat">Etat du traitement</param>
        /// <param name="detail">Détail en cours</param>
        public override void OnProgress(int percentage, Lanlavik.Executable.Enumeration.EtatTraitement etat, string detail)
        {
            // The etat argument is not used; only the percentage and detail text reach the window.
            _fenetreProgression.MettreAJourBarreProgressionDetail(percentage);
            _fenetreProgression.MettreAJourSousTitre(detail);
        }

        /// <summary>
        /// Ouvre la fenêtre de progression
        /// </summary>
        /// <param name="titre">titre de la fenetre</param>
        public void OuvrirFenetreProgression(string titre)
        {
            // The bar is reset to 0 before showing, so a reused window does not start from the
            // previous run's percentage.
            _fenetreProgression.MettreAJourBarreProgressionDetail(0);
            _fenetreProgression.MettreAJourTitre(titre);
            // ShowDialog blocks this call until the window is closed, so progress updates and
            // FermerFenetreProgression must come from another caller while it is open.
            _fenetreProgression.ShowDialog();
        }

        /// <summary>
        /// Permet de fermer la fenetre de progression
        /// </summary>
        public void FermerFenetreProgression()
        {
            _fenetreProgression.FermerFenetreProgression();
        }

        /// <summary>
        /// Méthode permettant d'afficher le rapport du traitement
        /// </summary>
        public void AfficherRapport()
        {
            // The report is looked up by the current domain and LinkedId; the type id is set just
            // below from Definition.TypeRapport.
            TreatmentReport rapport = new TreatmentReport { DomainId = EntreeComptaUIContext.DefaultContext.IdDomaine, TreatmentType = new TreatmentType(), Id = this.LinkedId };
            rapport.TreatmentType.Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(Definition.TypeRapport);

            TreatmentReportParameters parameters = new TreatmentReportParameters();
            parameters.TreatmentReports = new System.Collections.Generic.List<TreatmentReport>();
            parameters.TreatmentReports.Add(rapport);

            using (StreamResponse stream = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
            {
                DataContractSerializer serialize = new DataContractSerializer(typeof(TreatmentReportResponse));
                // The response body is read before the success flag is checked, so a body that is
                // not a TreatmentReportResponse throws here.
                TreatmentReportResponse formResponse = (TreatmentReportResponse)serialize.ReadObject(stream.Stream);

                // The report is shown only when the service reports success and the response holds
                // at least one report; otherwise nothing is displayed and no error is raised.
                if (stream.Br.IsSuccess && !formResponse.TreatmentReports.IsNullOrEmpty())
                {
                    // Only the first returned report is shown, even if the service returns
                    // several.
                    TreatmentReport documentRapport = formResponse.TreatmentReports[0];

                    if (documentRapport != null)
                        TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = documentRapport });
                }
            }
        }

        protected virtual void Dispose(bool dispose)
        {
            // The window is closed only on explicit disposal; on the finalizer path (dispose
            // false) no form is touched.
            if (dispose && _fenetreProgression != null)
            {
                _fenetreProgression.FermerFenetreProgression();
            }
        }

        /// <summary>
        /// Méthode publique appelée pour la libération de l'instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
