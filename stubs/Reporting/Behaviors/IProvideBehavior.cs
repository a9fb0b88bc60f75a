// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using Lanlavik.Reporting.Data.Behaviors.Provide;

namespace Lanlavik.Reporting.Data.Behaviors
{
    /// <summary>
    /// Comportement appelé par le moteur pendant l'impression d'un document et la mise en forme
    /// de ses états.
    /// </summary>
    public interface IProvideBehavior
    {
        void InitializeDocument(object sender, DocumentEventArgs e);
        void FinalizeDocument(object sender, DocumentEventArgs e);
        void InitializeReport(object sender, ReportEventArgs e);
        void FinalizeReport(object sender, ReportEventArgs e);
        void FormNotGenerated(object sender, FormNotGeneratedEventArgs e);
        void GenerationStep(object sender, GenerationStepEventArgs e);
        void NewPassGeneration(object sender, NewPassGenerationEventArgs e);
        void NotifyDataBreak(object sender, SplitDataEventArgs e);
        void NotifyDataContinue(object sender, SplitDataEventArgs e);
        void ProvideArrayOccurrenceData(object sender, ProvideArrayOccurrenceDataEventArgs e);
        void ProvideBackground(object sender, ProvideBackgroundEventArgs e);
        void ProvideDetailFieldsData(object sender, ProvideDetailFieldsDataEventArgs e);
        void ProvideDetailOccurrenceData(object sender, ProvideDetailOccurrenceDataEventArgs e);
        void ProvideDisplayFormatOverload(object sender, ProvideDisplayFormatOverLoadEventArgs e);
        void ProvideDisplayFormatStyles(object sender, ProvideDisplayFormatStyleEventArgs e);
        void ProvideGraphicStyles(object sender, ProvideGraphicStyleEventArgs e);
        void ProvideIterationOccurrenceData(object sender, ProvideIterationOccurrenceDataEventArgs e);
        void ProvidePageNumber(object sender, ProvidePageNumberEventArgs e);
        void ProvideReport(object sender, ProvideReportEventArgs e);
        void ProvideUniqueFieldsData(object sender, ProvideUniqueFieldsDataEventArgs e);
        void ReportLoaded(object sender, ReportLoadedEventArgs e);
        void UpdateDataSize(object sender, UpdateDataSizeEventArgs e);
        void ProvideTilesInfoField(object sender, ProvideTilesInfoFieldEventArgs e);
        void ProvideTileDataField(object sender, ProvideTileDataFieldEventArgs e);
    }
}
