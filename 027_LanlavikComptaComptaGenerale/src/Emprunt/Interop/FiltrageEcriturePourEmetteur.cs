using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    /// <summary>
    /// Filtre d'écriture par compte/emetteur
    /// </summary>
    [DataContract(Namespace = "")]
    public class FiltrageEcriturePourEmetteur
    {
        /// <summary>
        /// Exercice.
        /// </summary>
        [DataMember]
        public int Exercice { get; set; }

        /// <summary>
        /// Emetteur de l'écriture.
        /// </summary>
        [DataMember]
        public short Emetteur { get; set; }
    }
}
