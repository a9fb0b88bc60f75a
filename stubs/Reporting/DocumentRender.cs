// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using System.Collections.ObjectModel;
using Lanlavik.Data;
using Lanlavik.Reporting.Data.Behaviors;
using Lanlavik.Reporting.Rendering;

namespace Lanlavik.Reporting.Data
{
    /// <summary>
    /// Rendu d'un document par le moteur d'éditions : réglages, comportements, aperçu, impression
    /// et exports. Le moteur n'est pas présent ici : chaque rendu demandé échoue avec une erreur.
    /// </summary>
    public class DocumentRender : IDisposable
    {
        private const string MOTEURABSENT = "Le moteur d'éditions n'est pas installé sur ce poste.";

        public DocumentRender()
        {
            RenderSettings = new RenderSettings();
            PrintSettings = new PrintSettings();
            PreviewSettings = new PreviewSettings();
            ExportSettings = new ExportSettings();
            ProvideBehaviors = new Collection<IProvideBehavior>();
            RequestBehaviors = new Collection<object>();
        }

        public RenderSettings RenderSettings { get; private set; }

        public PrintSettings PrintSettings { get; private set; }

        public PreviewSettings PreviewSettings { get; private set; }

        public ExportSettings ExportSettings { get; private set; }

        /// <summary>
        /// Comportements appelés pendant le rendu.
        /// </summary>
        public Collection<IProvideBehavior> ProvideBehaviors { get; private set; }

        /// <summary>
        /// Comportements qui fournissent les données et le document (DataSourceRequestBehavior,
        /// PartialDocumentPackageRequestBehavior).
        /// </summary>
        public Collection<object> RequestBehaviors { get; private set; }

        /// <summary>
        /// Identifiant de l'état en cours de génération ; null hors génération.
        /// </summary>
        public Guid? ReportId { get; private set; }

        public BusinessResult Show()
        {
            return MoteurAbsent();
        }

        public BusinessResult ShowDialog()
        {
            return MoteurAbsent();
        }

        public BusinessResult Print()
        {
            return MoteurAbsent();
        }

        public BusinessResult ExportToPdf()
        {
            return MoteurAbsent();
        }

        public BusinessResult ExportToRtf()
        {
            return MoteurAbsent();
        }

        public BusinessResult ExportToTxt()
        {
            return MoteurAbsent();
        }

        public BusinessResult ExportToXml()
        {
            return MoteurAbsent();
        }

        public void Dispose()
        {
            ProvideBehaviors.Clear();
            RequestBehaviors.Clear();
        }

        private static BusinessResult MoteurAbsent()
        {
            BusinessResult result = new BusinessResult();
            result.AddError(BusinessErrorKinds.Common, MOTEURABSENT);
            return result;
        }
    }
}
