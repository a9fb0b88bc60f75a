using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// écran du paramétrage : son identifiant et son titre
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EcranDev))]
    [KnownType(typeof(EcranInformation))]
    public class Ecran
    {
        /// <summary>
        /// l'identifiant de l'écran
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// le titre de l'écran
        /// </summary>
        [DataMember]
        public string Titre { get; set; }
    }
}
