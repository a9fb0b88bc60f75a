using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Exercice d'un dossier et ses déclarations
    /// </summary>
    [DataContract]
    public class BellatroExerciceV2
    {
        /// <summary>
        /// Début de l'exercice
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Fin de l'exercice
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Exercice clôturé
        /// </summary>
        [DataMember]
        public bool Cloture { get; set; }

        /// <summary>
        /// Conventions EDI
        /// </summary>
        [DataMember]
        public List<BellatroConventionV2> ListeConvention { get; set; }

        /// <summary>
        /// Déclarations AcompteCVAE
        /// </summary>
        [DataMember]
        public List<BellatroAcompteCVAEV2> ListeBellatroAcompteCVAEV2 { get; set; }

        /// <summary>
        /// Déclarations AcompteIS
        /// </summary>
        [DataMember]
        public List<BellatroAcompteISV2> ListeBellatroAcompteISV2 { get; set; }

        /// <summary>
        /// Déclarations AcompteTS
        /// </summary>
        [DataMember]
        public List<BellatroAcompteTSV2> ListeBellatroAcompteTSV2 { get; set; }

        /// <summary>
        /// Déclarations AcompteTVA
        /// </summary>
        [DataMember]
        public List<BellatroAcompteTVAV2> ListeBellatroAcompteTVAV2 { get; set; }

        /// <summary>
        /// Déclarations CICE
        /// </summary>
        [DataMember]
        public List<BellatroCICEV2> ListeBellatroCICEV2 { get; set; }

        /// <summary>
        /// Déclarations CRMission
        /// </summary>
        [DataMember]
        public List<BellatroCRMissionV2> ListeBellatroCRMissionV2 { get; set; }

        /// <summary>
        /// Déclarations CVAE
        /// </summary>
        [DataMember]
        public List<BellatroCVAEV2> ListeBellatroCVAEV2 { get; set; }

        /// <summary>
        /// Déclarations Creances
        /// </summary>
        [DataMember]
        public List<BellatroCreancesV2> ListeBellatroCreancesV2 { get; set; }

        /// <summary>
        /// Déclarations DAS2
        /// </summary>
        [DataMember]
        public List<BellatroDAS2V2> ListeBellatroDAS2V2 { get; set; }

        /// <summary>
        /// Déclarations DecLoyer
        /// </summary>
        [DataMember]
        public List<BellatroDecLoyerV2> ListeBellatroDecLoyerV2 { get; set; }

        /// <summary>
        /// Déclarations DeclarationTVA
        /// </summary>
        [DataMember]
        public List<BellatroDeclarationTVAV2> ListeBellatroDeclarationTVAV2 { get; set; }

        /// <summary>
        /// Déclarations IFU
        /// </summary>
        [DataMember]
        public List<BellatroIFUV2> ListeBellatroIFUV2 { get; set; }

        /// <summary>
        /// Déclarations LiasseFiscale
        /// </summary>
        [DataMember]
        public List<BellatroLiasseFiscaleV2> ListeBellatroLiasseFiscaleV2 { get; set; }

        /// <summary>
        /// Déclarations RCM
        /// </summary>
        [DataMember]
        public List<BellatroRCMV2> ListeBellatroRCMV2 { get; set; }

        /// <summary>
        /// Déclarations RemboursementTVA
        /// </summary>
        [DataMember]
        public List<BellatroRemboursementTVAV2> ListeBellatroRemboursementTVAV2 { get; set; }

        /// <summary>
        /// Déclarations RemboursementTVAAnnuelle
        /// </summary>
        [DataMember]
        public List<BellatroRemboursementTVAAnnuelleV2> ListeBellatroRemboursementTVAAnnuelleV2 { get; set; }

        /// <summary>
        /// Déclarations Requete
        /// </summary>
        [DataMember]
        public List<BellatroRequeteV2> ListeBellatroRequeteV2 { get; set; }

        /// <summary>
        /// Déclarations SoldeIS
        /// </summary>
        [DataMember]
        public List<BellatroSoldeISV2> ListeBellatroSoldeISV2 { get; set; }

        /// <summary>
        /// Déclarations SoldeTS
        /// </summary>
        [DataMember]
        public List<BellatroSoldeTSV2> ListeBellatroSoldeTSV2 { get; set; }
    }
}
