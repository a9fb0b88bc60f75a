using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// écran d'information : logo et texte libre de l'annexe
    /// </summary>
    [Serializable]
    [DataContract]
    public class EcranInformation :Ecran
    {
        #region les propriétés persistées

        /// <summary>
        /// Le logo de l'annexe
        /// </summary>
        [DataMember]
        public byte[] Logo { get; set; }

        /// <summary>
        /// La zone de texte libre pour recevoir le texte de l'annexe
        /// </summary>
        [DataMember]
        public string ZoneInformation { get; set; }

        #endregion
    }
}
