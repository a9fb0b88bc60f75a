using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Réponse du chargement du paramétrage d'un état : le résultat métier en entête, le paramétrage en corps.
    /// </summary>
    [MessageContract]
    public class ParamEtatStreaming : ResponseBase
    {
        /// <summary>
        /// Paramétrage de l'état chargé.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public ParamEtat Etat { get; set; }
    }
}
