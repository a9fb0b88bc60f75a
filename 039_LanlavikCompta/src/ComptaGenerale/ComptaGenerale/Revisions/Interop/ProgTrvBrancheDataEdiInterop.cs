namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class ProgTrvBrancheDataEdiInterop
    {

        /// <summary>
        ///  Get/Set  property TypeBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int TypeBranche { get; set; }

        /// <summary>
        ///  Get/Set  property NiveauBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public short NiveauBranche { get; set; }

        /// <summary>
        ///  Get/Set  property CodeAff
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string CodeAff { get; set; }

        /// <summary>
        ///  Get/Set  property Lib
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string Lib { get; set; }

        /// <summary>
        ///  Get/Set  property EstSpecDossier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public int EstSpecDossier { get; set; }

        /// <summary>
        ///  Get/Set  property EstSpecExercice
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public int EstSpecExercice { get; set; }

        /// <summary>
        ///  Get/Set  property Aide
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public string Aide { get; set; }

        /// <summary>
        ///  Get/Set  property EstCtrlCoherence
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public int EstCtrlCoherence { get; set; }

        /// <summary>
        ///  Get/Set  property EstCtrlBloquant
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public int EstCtrlBloquant { get; set; }

        /// <summary>
        ///  Get/Set  property EstSupervision
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public int EstSupervision { get; set; }

        /// <summary>
        ///  Get/Set  property ValeurConditionVisaAuto
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public int ValeurConditionVisaAuto { get; set; }

        /// <summary>
        ///  Get/Set  property ValeurConditionVisaManuel
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
        public int ValeurConditionVisaManuel { get; set; }

        /// <summary>
        ///  Get/Set  property Visa
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        public int Visa { get; set; }

        /// <summary>
        ///  Get/Set  property CollaVisa
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
        public string CollaVisa { get; set; }

        /// <summary>
        ///  Get/Set  property DtVisa
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
        public System.DateTime DtVisa { get; set; }

        /// <summary>
        ///  Get/Set  property Superviseur
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 15)]
        public string Superviseur { get; set; }

        /// <summary>
        ///  Get/Set  property DtSupervisa
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public System.DateTime DtSupervisa { get; set; }

        /// <summary>
        ///  Get/Set  property Supervisa
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 17)]
        public int Supervisa { get; set; }

        /// <summary>
        ///  Get/Set  property LibelleVisa
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 18)]
        public string LibelleVisa { get; set; }

        /// <summary>
        ///  Get/Set  property LibelleSupervisa
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
        public string LibelleSupervisa { get; set; }

        /// <summary>
        ///  Get/Set  property IndComm
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 20)]
        public int IndComm { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 21)]
        public int IndCommSsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommSimple
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 22)]
        public int IndCommSimple { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommSimpleSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 23)]
        public int IndCommSimpleSsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommImportant
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 24)]
        public int IndCommImportant { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommImportantSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 25)]
        public int IndCommImportantSsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommReportN1
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 26)]
        public int IndCommReportN1 { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommReportN1SsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 27)]
        public int IndCommReportN1SsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommNoteSynthese
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 28)]
        public int IndCommNoteSynthese { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommNoteSyntheseSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 29)]
        public int IndCommNoteSyntheseSsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommSuspensNonResolu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 30)]
        public int IndCommSuspensNonResolu { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommSuspensNonResoluSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 31)]
        public int IndCommSuspensNonResoluSsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommSuspensResolu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 32)]
        public int IndCommSuspensResolu { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommSuspensResoluSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 33)]
        public int IndCommSuspensResoluSsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommExcluDA
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 34)]
        public int IndCommExcluDA { get; set; }

        /// <summary>
        ///  Get/Set  property IndCommExcluDASsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 35)]
        public int IndCommExcluDASsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property IndDocAttache
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 36)]
        public int IndDocAttache { get; set; }

        /// <summary>
        ///  Get/Set  property IndDocAttacheSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 37)]
        public int IndDocAttacheSsBranche { get; set; }

        /// <summary>
        ///  Get/Set  property ParamNiveauColla
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 38)]
        public int ParamNiveauColla { get; set; }


        /// <summary>
        ///  Get/Set  property IndCommSupervision
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 40)]
        public int IndCommSupervision { get; set; }
        /// <summary>
        ///  Get/Set  property IndCommSupervisionSsBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 41)]
        public int IndCommSupervisionSsBranche { get; set; }


        /// <summary>
        ///  Get/Set  property InfosFeuilleTrv
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 39)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.ProgTrvFeuilleEdiInterop InfosFeuilleTrv { get; set; }
    }
}
