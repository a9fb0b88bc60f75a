using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa
{
    /// <summary>
    /// Message de réponse du service à la copie et à l'import du fichier IPA.
    /// </summary>
    [MessageContract]
    public class IPADataTransfertResponse
    {
    }
}
