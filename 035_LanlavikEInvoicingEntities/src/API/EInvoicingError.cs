namespace Lanlavik.EInvoicing.Entities.API
{
    /// <summary>DTO pour les erreurs retournées par l'API technique</summary>
    public class EInvoicingError
    {
        /// <summary>Code erreur</summary>
        public int Code { get; set; }

        /// <summary>Libellé erreur</summary>
        public string Error { get; set; } = string.Empty;

        /// <summary>Précisions supplémentaires</summary>
        public string AdditionalInfo { get; set; } = string.Empty;
    }
}
