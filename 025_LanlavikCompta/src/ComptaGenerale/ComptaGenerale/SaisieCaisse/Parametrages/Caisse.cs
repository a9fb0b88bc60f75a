using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Caisse d'un dossier et ses paramètres de saisie.
    /// </summary>
    [DataContract]
    public class Caisse : CaisseBase
    {
        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Coffre associé. </summary>
        [DataMember]
        public Guid? CoffreAssocieId { get; set; }
    }
}
