using System;

using System.Runtime.Serialization;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère l'Etablissement
    /// </summary>
    [DataContract]
    public class EtablissementSaisieTiers
    {
        #region Propriétés

        /// <summary>
        /// Id de l'établissement (le code métier est le NIC)
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id
        {
            // Guid.Empty when never assigned.
            get;
            set;
        }

        /// <summary>
        /// NIC de l'établissement
        /// </summary>
        [DataMember]
        public string Nic
        {
            get;
            set;
        }
        #endregion
    }
}
