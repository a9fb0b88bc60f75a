using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Libellé complémentaire d'un libellé automatique.
    /// </summary>
    [DataContract]
    public class LibelleComplementaire
    {
        /// <summary> Identifiant du libellé complémentaire. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant du libellé automatique parent. </summary>
        [DataMember]
        public Guid LibelleAutomatiqueId { get; set; }

        /// <summary> Numéro d'ordre. </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        /// <summary> Libellé à reconnaître. </summary>
        [DataMember]
        public string LibelleReconnaissance { get; set; }

        /// <summary> Premier caractère. </summary>
        [DataMember]
        public int? CaractDebut { get; set; }

        /// <summary> Dernier caractère. </summary>
        [DataMember]
        public int? CaractFin { get; set; }

        /// <summary> Zone alimentée. </summary>
        [DataMember]
        public ZoneLibelleCompl Zone { get; set; }

        /// <summary> Sens des montants. </summary>
        [DataMember]
        public SensMontantLibelleCompl SensMontant { get; set; }

        /// <summary> Libellé du mouvement. </summary>
        [DataMember]
        public string LibelleMouvement { get; set; }

        /// <summary> Numéro du mouvement. </summary>
        [DataMember]
        public string NumeroMouvement { get; set; }

        /// <summary> Code du compte. </summary>
        [DataMember]
        public string CodeCompte { get; set; }

        /// <summary> Code du compte de contrepartie. </summary>
        [DataMember]
        public string CodeCptContrePartie { get; set; }

        /// <summary> Montant fixe. </summary>
        [DataMember]
        public decimal? MontantFixe { get; set; }
    }
}
