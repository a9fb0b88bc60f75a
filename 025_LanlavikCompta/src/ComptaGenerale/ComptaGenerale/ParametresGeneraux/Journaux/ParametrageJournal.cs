using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Paramétrage des journaux d'un exercice : les journaux, leurs statistiques et le dernier numéro de pièce commun
    /// </summary>
    [DataContract]
    public class ParametrageJournal
    {
        /// <summary>
        /// Liste des journaux de l'exercice
        /// </summary>
        [DataMember]
        public List<Journal> ListeJournal { get; set; }

        /// <summary>
        /// Statistiques (nombre d'écritures, de mouvements, date de dernière écriture) des journaux de l'exercice
        /// </summary>
        [DataMember]
        public List<StatJournal> ListeStatJournal { get; set; }

        /// <summary>
        /// Nombre total d'écritures des journaux de l'exercice
        /// </summary>
        [DataMember]
        public int NbEcritures { get; set; }

        /// <summary>
        /// Nombre total de mouvements des journaux de l'exercice
        /// </summary>
        [DataMember]
        public int NbMouvements { get; set; }

        /// <summary>
        /// Dernier numéro de pièce commun aux journaux
        /// </summary>
        [DataMember]
        public string DernierNumeroPiece { get; set; }
    }
}
