using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant les droits sur les FRP du collaborateur V1
    /// </summary>
    [DataContract]
    public class DPFRPV1
    {
        /// <summary>
        /// Obtient ou définit le code d'intégration au diary
        /// </summary>
        [DataMember]
        public string CDI { get; set; }

        /// <summary>
        /// Obtient ou définit la clé du FRP
        /// </summary>
        [DataMember]
        public string Cle { get; set; }

        /// <summary>
        /// Obtient ou définit le code service
        /// </summary>
        [DataMember]
        public string CodeService { get; set; }

        /// <summary>
        /// Obtient ou définit le dossier comptable
        /// </summary>
        [DataMember]
        public string Dossier { get; set; }

        /// <summary>
        /// Obtient ou définit le régime
        /// </summary>
        [DataMember]
        public string Regime { get; set; }

        /// <summary>
        /// Obtient ou définit le SIE
        /// </summary>
        [DataMember]
        public string SIE { get; set; }
    }
}
