#region USING

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
#endregion

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe contenant les informations souhaitées sur le mainteneur
    /// </summary>
    [DataContract]
    public class TiersMainteneur
    {
        #region PROPERTY
        /// <summary>
        /// Renvoie True ou False si le mainteneur est l'éditeur
        /// </summary>
        [DataMember]
        public Boolean EstTiersMainteneurLanlavik { get; set; }
        /// <summary>
        /// Renvoie la liste des tiers mainteneurs
        /// </summary>
        [DataMember]
        public List<string> ListeTiersMainteneurs { get; set; }
        #endregion
    }
}
