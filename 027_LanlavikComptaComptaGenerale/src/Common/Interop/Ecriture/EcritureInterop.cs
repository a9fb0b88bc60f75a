using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture
{
    /// <summary>
    /// Modèle d'écriture Compta pour les interops
    /// </summary>
    [DataContract(Namespace = "")]
    public class EcritureInterop
    {
        /// <summary>
        /// correspond au fljuice au niveau Open
        /// </summary>
        [DataMember(Order = 0)]
        public string Journal { get; set; }
        /// <summary>
        /// correspond au fldatejuice au niveau Open
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DatePiece { get; set; }
        /// <summary>
        /// correspond au fljuinumen au niveau Open
        /// </summary>
        [DataMember(Order = 2)]
        public string NumeroPiece { get; set; }
        /// <summary>
        /// correspond au flwording au niveau Open
        /// </summary>
        [DataMember(Order = 3)]
        public string Libelle { get; set; }
        /// <summary>
        /// Emetteur de cette écriture
        /// </summary>
        [DataMember(Order = 4)]
        public EnumEmetteurEcriture Emetteur { get; set; }
        /// <summary>
        /// correspond au flsitecole au niveau Open
        /// </summary>
        [DataMember(Order = 5)]
        public string Site { get; set; }
        /// <summary>
        /// correspond au fllintdevi au niveau Open
        /// </summary>
        [DataMember(Order = 6)]
        public string Devise { get; set; }
        /// <summary>
        /// correspond au flnotejuice au niveau Open
        /// </summary>
        [DataMember(Order = 7)]
        public string Commentaire { get; set; }
        /// <summary>
        /// correspond au fltytadoc au niveau Open
        /// Attention le type de pièce est ici une chaîne de caractère
        /// </summary>
        [DataMember(Order = 8)]
        public string TypeDocument { get; set; }
        /// <summary>
        /// correspond au flflnomode au niveau Open
        /// </summary>
        [DataMember(Order = 9)]
        public int FlNonModif { get; set; }
        /// <summary>
        /// Propriété qui permet d'indiquer si l'écriture est une écriture de situation pour le traitement Interop.
        /// </summary>
        [DataMember(Order = 10)]
        public bool Situation { get; set; }
        /// <summary>
        /// Items de la piece
        /// </summary>
        [DataMember(Order = 11)]
        public List<MouvementInterop> Items { get; set; }
    }
}
