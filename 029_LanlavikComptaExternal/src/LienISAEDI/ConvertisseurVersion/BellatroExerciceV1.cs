using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Exercice d'un dossier et ses déclarations
    /// </summary>
    [DataContract]
    public class BellatroExerciceV1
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
        /// Abréviation du type de déclaration de TVA du dossier
        /// </summary>
        [DataMember]
        public string AbreviationTypeDeclarationTVA { get; set; }

        /// <summary>
        /// Conventions EDI
        /// </summary>
        [DataMember]
        public List<BellatroConventionV1> ListeConvention { get; set; }

        /// <summary>
        /// Déclarations AcompteCVAE
        /// </summary>
        [DataMember]
        public List<BellatroAcompteCVAEV1> ListeBellatroAcompteCVAEV1 { get; set; }

        /// <summary>
        /// Déclarations AcompteIS
        /// </summary>
        [DataMember]
        public List<BellatroAcompteISV1> ListeBellatroAcompteISV1 { get; set; }

        /// <summary>
        /// Déclarations AcompteTS
        /// </summary>
        [DataMember]
        public List<BellatroAcompteTSV1> ListeBellatroAcompteTSV1 { get; set; }

        /// <summary>
        /// Déclarations AcompteTVA
        /// </summary>
        [DataMember]
        public List<BellatroAcompteTVAV1> ListeBellatroAcompteTVAV1 { get; set; }

        /// <summary>
        /// Déclarations CICE
        /// </summary>
        [DataMember]
        public List<BellatroCICEV1> ListeBellatroCICEV1 { get; set; }

        /// <summary>
        /// Déclarations CRMission
        /// </summary>
        [DataMember]
        public List<BellatroCRMissionV1> ListeBellatroCRMissionV1 { get; set; }

        /// <summary>
        /// Déclarations CVAE
        /// </summary>
        [DataMember]
        public List<BellatroCVAEV1> ListeBellatroCVAEV1 { get; set; }

        /// <summary>
        /// Déclarations Creances
        /// </summary>
        [DataMember]
        public List<BellatroCreancesV1> ListeBellatroCreancesV1 { get; set; }

        /// <summary>
        /// Déclarations DAS2
        /// </summary>
        [DataMember]
        public List<BellatroDAS2V1> ListeBellatroDAS2V1 { get; set; }

        /// <summary>
        /// Déclarations DecLoyer
        /// </summary>
        [DataMember]
        public List<BellatroDecLoyerV1> ListeBellatroDecLoyerV1 { get; set; }

        /// <summary>
        /// Déclarations DeclarationTVA
        /// </summary>
        [DataMember]
        public List<BellatroDeclarationTVAV1> ListeBellatroDeclarationTVAV1 { get; set; }

        /// <summary>
        /// Déclarations IFU
        /// </summary>
        [DataMember]
        public List<BellatroIFUV1> ListeBellatroIFUV1 { get; set; }

        /// <summary>
        /// Déclarations LiasseFiscale
        /// </summary>
        [DataMember]
        public List<BellatroLiasseFiscaleV1> ListeBellatroLiasseFiscaleV1 { get; set; }

        /// <summary>
        /// Déclarations RCM
        /// </summary>
        [DataMember]
        public List<BellatroRCMV1> ListeBellatroRCMV1 { get; set; }

        /// <summary>
        /// Déclarations RemboursementTVA
        /// </summary>
        [DataMember]
        public List<BellatroRemboursementTVAV1> ListeBellatroRemboursementTVAV1 { get; set; }

        /// <summary>
        /// Déclarations RemboursementTVAAnnuelle
        /// </summary>
        [DataMember]
        public List<BellatroRemboursementTVAAnnuelleV1> ListeBellatroRemboursementTVAAnnuelleV1 { get; set; }

        /// <summary>
        /// Déclarations Requete
        /// </summary>
        [DataMember]
        public List<BellatroRequeteV1> ListeBellatroRequeteV1 { get; set; }

        /// <summary>
        /// Déclarations LiquidationIS
        /// </summary>
        [DataMember]
        public List<BellatroLiquidationISV1> ListeBellatroLiquidationISV1 { get; set; }

        /// <summary>
        /// Déclarations LiquidationTS
        /// </summary>
        [DataMember]
        public List<BellatroLiquidationTSV1> ListeBellatroLiquidationTSV1 { get; set; }
    }
}
