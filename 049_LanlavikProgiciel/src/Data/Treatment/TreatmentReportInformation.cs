namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Information attachée à un rapport de traitement (par exemple le dossier traité).
    /// </summary>
    public class TreatmentReportInformation
    {
        public string Id { get; set; }

        public string Comment { get; set; }
    }
}
