using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// La Classe représentant un dto
    /// </summary>
    [DataContract]
    public class Coffre : CaisseBase
    {
        #region Propriété

        /// <summary>
        /// Recupère ou définit l'id d'un coffre
        /// </summary>
        [DataMember]
        public Guid CoffreId { get; set; }

        #endregion Propriété
    }
}
