// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Reporting.Data.Behaviors.Provide;

namespace Lanlavik.Reporting.Data.Behaviors
{
    /// <summary>
    /// Comportement de rendu qui relaie en événements les appels du moteur sur les formes non
    /// générées, la numérotation des pages et les étapes de la génération.
    /// </summary>
    public class RenderProvideBehavior : IProvideBehavior
    {
        public event EventHandler<FormNotGeneratedEventArgs> FormNotGenerated;

        public event EventHandler<ProvidePageNumberEventArgs> ProvidePageNumber;

        public event EventHandler<GenerationStepEventArgs> GenerationStep;

        void IProvideBehavior.FormNotGenerated(object sender, FormNotGeneratedEventArgs e)
        {
            FormNotGenerated?.Invoke(sender, e);
        }

        void IProvideBehavior.ProvidePageNumber(object sender, ProvidePageNumberEventArgs e)
        {
            ProvidePageNumber?.Invoke(sender, e);
        }

        void IProvideBehavior.GenerationStep(object sender, GenerationStepEventArgs e)
        {
            GenerationStep?.Invoke(sender, e);
        }

        void IProvideBehavior.InitializeDocument(object sender, DocumentEventArgs e) { }
        void IProvideBehavior.FinalizeDocument(object sender, DocumentEventArgs e) { }
        void IProvideBehavior.InitializeReport(object sender, ReportEventArgs e) { }
        void IProvideBehavior.FinalizeReport(object sender, ReportEventArgs e) { }
        void IProvideBehavior.NewPassGeneration(object sender, NewPassGenerationEventArgs e) { }
        void IProvideBehavior.NotifyDataBreak(object sender, SplitDataEventArgs e) { }
        void IProvideBehavior.NotifyDataContinue(object sender, SplitDataEventArgs e) { }
        void IProvideBehavior.ProvideArrayOccurrenceData(object sender, ProvideArrayOccurrenceDataEventArgs e) { }
        void IProvideBehavior.ProvideBackground(object sender, ProvideBackgroundEventArgs e) { }
        void IProvideBehavior.ProvideDetailFieldsData(object sender, ProvideDetailFieldsDataEventArgs e) { }
        void IProvideBehavior.ProvideDetailOccurrenceData(object sender, ProvideDetailOccurrenceDataEventArgs e) { }
        void IProvideBehavior.ProvideDisplayFormatOverload(object sender, ProvideDisplayFormatOverLoadEventArgs e) { }
        void IProvideBehavior.ProvideDisplayFormatStyles(object sender, ProvideDisplayFormatStyleEventArgs e) { }
        void IProvideBehavior.ProvideGraphicStyles(object sender, ProvideGraphicStyleEventArgs e) { }
        void IProvideBehavior.ProvideIterationOccurrenceData(object sender, ProvideIterationOccurrenceDataEventArgs e) { }
        void IProvideBehavior.ProvideReport(object sender, ProvideReportEventArgs e) { }
        void IProvideBehavior.ProvideUniqueFieldsData(object sender, ProvideUniqueFieldsDataEventArgs e) { }
        void IProvideBehavior.ReportLoaded(object sender, ReportLoadedEventArgs e) { }
        void IProvideBehavior.UpdateDataSize(object sender, UpdateDataSizeEventArgs e) { }
        void IProvideBehavior.ProvideTilesInfoField(object sender, ProvideTilesInfoFieldEventArgs e) { }
        void IProvideBehavior.ProvideTileDataField(object sender, ProvideTileDataFieldEventArgs e) { }
    }
}
