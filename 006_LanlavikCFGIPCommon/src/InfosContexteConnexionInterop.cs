using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Informations du contexte de connection utilisée pour l'interopérabilité&gt;
    /// </summary>
    [DataContract(Namespace="")]
    public class InfosContexteConnexionInterop
    {
        /// <summary>
        /// Nom de l'objet paradox de base de données.
        /// </summary>
        [DataMember(Order=0)] 
        public string DataBaseName { get; set; }

        /// <summary>
        /// Identifiant du domaine(non null)
        /// </summary>
        [DataMember(Order = 1)] 
        public int IdDomaine { get; set; }

        /// <summary>
        /// Indique que le pool de connexion est effacé.
        /// </summary>
        [DataMember(Order = 2)] 
        public bool EffacerPoolConnexion { get; set; }
    }
}
