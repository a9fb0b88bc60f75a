namespace Lanlavik.EInvoicing.Entities.API
{
    /// <summary>DTO d'une erreur de la réponse de l'API technique, désignée par son code</summary>
    public class EInvoicingErrorResponse
    {
        /// <summary>Code erreur (par exemple RESELLER_ALREADY_EXISTS)</summary>
        public string Code { get; set; }
    }
}
