using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.PDF.Interop
{
    /// <summary>
    /// Enregistre les jokers utilises dans un état ou une saisie de journal, dans un fichier XML
    /// </summary>
    [DataContract(Namespace="")]
    public class PDFValeurJokersInterop
    {
        /// <summary>
        /// Code de l'état
        /// </summary>
        [DataMember(Order = 0)]
        public string CodeEtat { get; set; }
        /// <summary>
        /// Libellé de l'état
        /// </summary>
        [DataMember(Order = 1)]
        public string LibEtat { get; set; }
        /// <summary>
        /// Order fixes the element sequence in the XML; with Namespace set to empty, element names
        /// carry no namespace. Changing either alters the file format already written.
        /// </summary>
        [DataMember(Order = 2)]
        public string CodeDossier { get; set; }
        [DataMember(Order = 3)]
        public string NomDossier { get; set; }
        /// <summary>
        /// Annee and Mois are kept beside AnneeMois as separate strings; nothing here keeps the
        /// three consistent.
        /// </summary>
        [DataMember(Order = 4)]
        public string Annee { get; set; }
        [DataMember(Order = 5)]
        public string Mois { get; set; }
        [DataMember(Order = 6)]
        public string AnneeMois { get; set; }
        [DataMember(Order = 7)]
        public string NumSiret { get; set; }
        [DataMember(Order = 8)]
        public System.DateTime DateDebutEditionN { get; set; }
        [DataMember(Order = 9)]
        public System.DateTime DateFinEditionN { get; set; }
        /// <summary>
        /// Non-nullable, so an absent element deserializes as 0.
        /// </summary>
        [DataMember(Order = 10)]
        public int CodeExoFinN { get; set; }
        [DataMember(Order = 11)]
        public string CheminGedEtat { get; set; }
    }
}
