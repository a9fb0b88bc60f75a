namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{

    
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class CommentaireDataEdiInterop
    {

        /// <summary>
        ///  Get/Set  property NoOrdre
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int NoOrdre { get; set; }

        /// <summary>
        ///  Get/Set  property UtilisateurCreation
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string UtilisateurCreation { get; set; }

        /// <summary>
        ///  Get/Set  property UtilisateurModification
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string UtilisateurModification { get; set; }

        /// <summary>
        ///  Get/Set  property Commentaire
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string Commentaire { get; set; }

        /// <summary>
        ///  Get/Set  property EstCommentaireClient
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public int EstCommentaireClient { get; set; }

        /// <summary>
        ///  Get/Set  property EstImportant
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public int EstImportant { get; set; }

        /// <summary>
        ///  Get/Set  property EstNoteSynthese
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public int EstNoteSynthese { get; set; }

        /// <summary>
        ///  Get/Set  property EstReportN1
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public int EstReportN1 { get; set; }

        /// <summary>
        ///  Get/Set  property EstSupervision
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
        public int EstSupervision { get; set; }

        /// <summary>
        ///  Get/Set  property TypePointSuspens
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
        public int TypePointSuspens { get; set; }


        /// <summary>
        ///  Get/Set  property EstExcluDA
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public int EstExcluDA { get; set; }

        /// <summary>
        ///  Get/Set  property LibTypePointSuspens
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public string LibTypePointSuspens { get; set; }

        /// <summary>
        ///  Get/Set  property EstPointSuspensResolu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public int EstPointSuspensResolu { get; set; }

        /// <summary>
        ///  Get/Set  property Montant
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.DecimalInteropNullable Montant { get; set; }

        /// <summary>
        ///  Get/Set  property EstPointSuspensNonResolu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
        public int EstPointSuspensNonResolu { get; set; }
    }
}
