using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Entities
{
    /// <summary>
    /// Réponse SOAP du webservice TableauBordMigration (ObtenirListeIndicateurPartages) : la liste des indicateurs partagés.
    /// </summary>
    [MessageContract(WrapperName = "ObtenirListeIndicateurPartagesResponse", WrapperNamespace = "http://lanlavik.fr/comptaweb/webservices/", IsWrapped = true)]
    public partial class ObtenirListeIndicateurPartagesResponse
    {
    }
}
