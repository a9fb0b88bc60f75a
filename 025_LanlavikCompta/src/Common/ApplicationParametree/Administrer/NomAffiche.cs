using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Objet Métier correspondant au nom d'affichage d'une branche ou d'un menu.
    /// 
    /// Pour chaque branche, on a 2 NomAffiche : l'un pour le mode Terre, l'autre pour le mode Dominante
    /// Pour chaque menu, on a un nom d'affichage
    /// </summary>
    [Serializable]
    [DataContract]
    public class NomAffiche
    {
        /// <summary>
        /// Id identifies this display name; ElementId identifies the branch or menu it names.
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public Guid ElementId { get; set; }
        [DataMember]
        public string InfoBulle { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public string Titre { get; set; }
        /// <summary>
        /// Tells which display mode this name is for, so one branch holds two entries, one per
        /// mode.
        /// </summary>
        [DataMember]
        public EnumTypeNomAffiche TypeNomAffiche { get; set; }

    }
}
