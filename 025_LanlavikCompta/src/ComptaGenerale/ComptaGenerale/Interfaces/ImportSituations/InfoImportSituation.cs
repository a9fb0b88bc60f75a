using Lanlavik.Compta.ComptaGenerale.Periodes;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    /// <summary>
    /// Objet report pour l'export Situation
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class InfoImportSituation
    {
        #region Propriété

        /// <summary>
        /// Entête de situation
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public LigneEnteteImportSituation EnteteSituation
        {
            // Serialized as a data member; it may be null after deserialization if the sender left
            // it out.
            get;
            set;
        }

        /// <summary>
        /// Liste des mouvements importés
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<LigneImportBalance> ListeLigneBalance
        {
            // Can arrive null rather than empty when no lines were sent, so callers should check
            // before iterating.
            get;
            set;
        }

        #endregion
    }
}
