using System.Runtime.Serialization;

namespace Lanlavik.Compta.Interop.Menus
{
    /// <summary>
    /// Infos additionnelles du menu afin de personnaliser PointNet
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfosMenuInterop
    {
        /// <summary>
        /// Titre de l'Edit Tva
        /// </summary>
        [DataMember(Order = 0)]
        public string TitreEditionTva { get; set; }
        /// <summary>
        /// Titre du traitement ECR
        /// </summary>
        [DataMember(Order = 1)]
        public string TitreTraitementECR { get; set; }
    }
}
