using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Dossier échangé avec la production EDI
    /// </summary>
    [DataContract]
    public class BellatroDossierV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Référence (code) du dossier
        /// </summary>
        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Libellé du dossier comptable
        /// </summary>
        [DataMember]
        public string LibelleDossierComptable { get; set; }

        /// <summary>
        /// Courriel
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Collaborateur responsable
        /// </summary>
        [DataMember]
        public Guid ResponsableId { get; set; }

        /// <summary>
        /// Collaborateurs
        /// </summary>
        [DataMember]
        public List<Guid> ListeCollaborateurId { get; set; }

        /// <summary>
        /// Groupe
        /// </summary>
        [DataMember]
        public string CodeGroupe { get; set; }

        /// <summary>
        /// Site
        /// </summary>
        [DataMember]
        public string CodeSite { get; set; }

        /// <summary>
        /// Secteur
        /// </summary>
        [DataMember]
        public string CodeSecteur { get; set; }

        /// <summary>
        /// Code d'évaluation
        /// </summary>
        [DataMember]
        public string CodeEvaluation { get; set; }

        /// <summary>
        /// Catégorie de revenus
        /// </summary>
        [DataMember]
        public string AbreviationCategorieRevenu { get; set; }

        /// <summary>
        /// Nature d'impôt
        /// </summary>
        [DataMember]
        public string AbreviationNatureImpot { get; set; }

        /// <summary>
        /// Régime fiscal
        /// </summary>
        [DataMember]
        public string AbreviationRegimeFiscale { get; set; }

        /// <summary>
        /// Périodicité de TVA
        /// </summary>
        [DataMember]
        public string PeriodiciteTVA { get; set; }

        /// <summary>
        /// Jour de dépôt
        /// </summary>
        [DataMember]
        public int JourDepot { get; set; }

        /// <summary>
        /// Dépôt de la CA12 à l'exercice
        /// </summary>
        [DataMember]
        public bool DepotExerciceCA12 { get; set; }

        /// <summary>
        /// Réalisation des déclarations de TVA
        /// </summary>
        [DataMember]
        public BellatroRealisationDeclarationTVAV1? RealisationDeclarationTVA { get; set; }

        /// <summary>
        /// Date de cession d'activité
        /// </summary>
        [DataMember]
        public DateTime? DateCessionActivite { get; set; }

        /// <summary>
        /// Convention EDI Banque
        /// </summary>
        [DataMember]
        public bool ConventionEDIBanque { get; set; }

        /// <summary>
        /// Convention EDI BDF
        /// </summary>
        [DataMember]
        public bool ConventionEDIBDF { get; set; }

        /// <summary>
        /// Convention EDI CGA
        /// </summary>
        [DataMember]
        public bool ConventionEDICGA { get; set; }

        /// <summary>
        /// Convention EDI DRP
        /// </summary>
        [DataMember]
        public bool ConventionEDIDRP { get; set; }

        /// <summary>
        /// Convention EDI Paiement
        /// </summary>
        [DataMember]
        public bool ConventionEDIPaiement { get; set; }

        /// <summary>
        /// Convention EDI PART
        /// </summary>
        [DataMember]
        public bool ConventionEDIPART { get; set; }

        /// <summary>
        /// Convention EDI TDFC
        /// </summary>
        [DataMember]
        public bool ConventionEDITDFC { get; set; }

        /// <summary>
        /// Convention EDI TVA
        /// </summary>
        [DataMember]
        public bool ConventionEDITVA { get; set; }

        /// <summary>
        /// Client
        /// </summary>
        [DataMember]
        public BellatroClientV1 Client { get; set; }

        /// <summary>
        /// Associés
        /// </summary>
        [DataMember]
        public List<BellatroAssocieV1> ListeAssocie { get; set; }

        /// <summary>
        /// Exercices
        /// </summary>
        [DataMember]
        public List<BellatroExerciceV1> ListeExercice { get; set; }
    }
}
