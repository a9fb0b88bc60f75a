using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;


namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// ce DTO porte une donnée de définition, sous une forme utilisable dans les formules.
    /// In fine il est renvoyé aux IG
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(DonneeDefinitionDetail))]
    public class DonneeDefinitionPourUtilisation
    {

        /// <summary>
        /// l'Id de la donnée de définition
        /// </summary>
        [Data.Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Le code de la donnée de définition
        /// </summary>
        [DataMember]
        public string CodeMetier { get; set; }

        /// <summary>
        /// le périmètre de la donnée
        /// </summary>
        [DataMember]
        public string Perimetre { get; set; }

        /// <summary>
        /// vrai si la donnée définition est calculée
        /// </summary>
        [DataMember]
        public bool EstCalculee { get; set; }

        /// <summary>
        /// le type de la donnée de définition
        /// </summary>
        [DataMember]
        public EnumTypeDonnee TypeDonnee { get; set; }

        /// <summary>
        /// vrai si la donnée définition est unique
        /// </summary>
        [DataMember]
        public bool EstUnique { get; set; }
        /// <summary>
        /// Format de la donnée de définition 
        /// </summary>
        [DataMember]
        public string Format { get; set; }
        /// <summary>
        /// Id de la classe métier rattachée (non nulle si TYPE_DONNEE = "C" ou "VO" ou null)
        /// </summary>
        [DataMember]
        public Guid ClasseMetierId { get; set; }

         /// <summary>
        /// la donnée définition est forçable ou NON forçable.
        /// Ne doit être pas être nul que dans le cas où TYPE_DONNEE = "F" ou "C" (ces types étant eux même Non forçables)
        /// </summary>
        [DataMember]
        public bool EstForcable { get; set; }
        
        /// <summary>
        /// vrai si c'est une donnée virtuelle
        /// </summary>
        [DataMember]
        public bool EstVirtuelle { get; set; }

        /// <summary>
        /// vrai si cettte donnée est surchargeable dans les domaines : ceci ne s'applique pas aux formules ni aux tables externes
        /// </summary>
        [DataMember]
        public bool EstSurchargeableDomaine { get; set; }

        /// <summary>
        /// date de fin de surchage possible
        /// </summary>
        [DataMember]
        public DateTime? DateFinSurchargeDomaine { get; set; }

        /// <summary>
        /// flag indiquant s'il existe ou pas une association dans le dossier()
        /// </summary>
        [DataMember]
        public EnumTypeSurchargeDossier SurchargeableDossier { get; set; }

        /// <summary>
        /// date de fin de surchage possible
        /// </summary>
        [DataMember]
        public DateTime? DateFinSurchargeDossier { get; set; }

        /// <summary>
        /// la donnée définition est décomposable ou non décomposable.
        /// </summary>
        [DataMember]
        public bool EstDecomposable { get; set; }
    }
}
