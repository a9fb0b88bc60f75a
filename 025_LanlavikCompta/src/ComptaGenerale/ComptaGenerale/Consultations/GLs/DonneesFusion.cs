using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Permet de recuperer les infos necessaire a l'operation de fusion (mouvement maitre et mouvement filles)
    /// </summary>
    [DataContract()]
    public class DonneesFusion
    {
        /// <summary>
        /// Propriete mouvementMaitreId
        /// </summary>
        [DataMember()]
        public Guid MouvementMaitreId { get; set; }
        /// <summary>
        /// Propriete listeMouvementFilsId
        /// </summary>
        [DataMember()]
        public List<Guid> ListeMouvementFilsId { get; set; }
    }
}
