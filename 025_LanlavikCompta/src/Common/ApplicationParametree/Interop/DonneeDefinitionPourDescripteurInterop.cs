using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Interop
{
    /// <summary>
    /// DTO de données formules pour les descripteurs
    /// </summary>
    [DataContract(Namespace = "")]
    public class DonneeDefinitionPourDescripteurInterop
    {
        #region Properties

        /// <summary>
        /// Id de la donnée
        /// </summary>
        [DataMember(Order = 0)]
        [Lanlavik.Data.KeyAttribute]
        public Guid Id { get; set; }

        /// <summary>
        /// Code metier
        /// </summary>
        [DataMember(Order = 1)]
        public string CodeMetier { get; set; }

        /// <summary>
        /// Suffixe
        /// </summary>
        [DataMember(Order = 2)]
        public string Suffixe { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember(Order = 3)]
        public string Libelle { get; set; }

        /// <summary>
        /// Donnée calculée
        /// </summary>
        [DataMember(Order = 4)]
        public bool EstCalculee { get; set; }

        /// <summary>
        /// Type de la donnée
        /// </summary>
        [DataMember(Order = 5)]
        public EnumTypeDonneeInterop TypeDonnee { get; set; }

        /// <summary>
        /// Format de la donnée
        /// </summary>
        [DataMember(Order = 6)]
        public string Format { get; set; }

        /// <summary>
        /// Donnée unique
        /// </summary>
        [DataMember(Order = 7)]
        public bool EstUnique { get; set; }

        /// <summary>
        /// Donnée détaillable
        /// </summary>
        [DataMember(Order = 8)]
        public bool Detaillable { get; set; }
        #endregion
    }
}
