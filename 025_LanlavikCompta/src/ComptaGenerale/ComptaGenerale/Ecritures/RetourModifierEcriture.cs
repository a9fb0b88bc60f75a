using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Retour de la modification d'une écriture.
    /// </summary>
    [DataContract]
    public class RetourModifierEcriture
    {
        /// <summary>
        /// Date de dernière modification de l'écriture enregistrée.
        /// </summary>
        [DataMember]
        public DateTime DateDerniereModif { get; set; }

        /// <summary>
        /// Identifiant de la trace de modification d'une écriture d'à-nouveau, null si aucune.
        /// </summary>
        [DataMember]
        public Guid? IdModifEcritureANouveau { get; set; }
    }
}
