namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    using Lanlavik.Data;

    using System;

    using System.Runtime.Serialization;

    /// <summary>
    /// Role.
    /// </summary>
    [DataContract]
    public class Role
    {
        /// <summary>
        /// Id du role.
        /// </summary>
        [DataMember(Name="A")]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du role.
        /// </summary>
        [DataMember(Name = "B")]
        public string Code { get; set; }

        /// <summary>
        /// Libelle du role.
        /// </summary>
        [DataMember(Name = "C")]
        public string Libelle { get; set; }

        /// <summary>
        /// Code de l'application.
        /// </summary>
        [DataMember(Name="D")]
        public Common.Application ApplicationId { get; set; }
    }
}
