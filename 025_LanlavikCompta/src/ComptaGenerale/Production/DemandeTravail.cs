using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Production
{
    /// <summary>
    /// PRODUIT_VALEUR_DEMAN_TRAV Demandes de traitements
    /// </summary>
    [DataContract]
    public class DemandeTravail
    {
        /// <summary>
        /// Code du collaborateur
        /// </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Date et heure de la demande
        /// </summary>
        [DataMember]
        public DateTime? DateHeure { get; set; }

        /// <summary>
        /// Heure limite du groupe
        /// </summary>
        [DataMember]
        public DateTime? DateHeureGroupe { get; set; }

        /// <summary>
        /// Catégorie de la demande
        /// </summary>
        [DataMember]
        public string CategorieDemande { get; set; }

        /// <summary>
        /// Type de traitement
        /// </summary>
        [DataMember]
        public string TypeTravail { get; set; }

        /// <summary>
        /// Article de traitement
        /// </summary>
        [DataMember]
        public string CodeTravail { get; set; }

        /// <summary>
        /// Etat
        /// </summary>
        [DataMember]
        public EtatDemande? Etat { get; set; }

        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// La demande a déjà été effectué pour l'exercice N-1
        /// </summary>
        [DataMember]
        public bool? DemandeExistanteN1 { get; set; }

        /// <summary>
        /// La demande a déjà été effectué pour l'exercice N-2
        /// </summary>
        [DataMember]
        public bool? DemandeExistanteN2 { get; set; }

        /// <summary>
        /// Imprimante utilisée pour l'impression
        /// </summary>
        [DataMember]
        public string Imprimante { get; set; }

        /// <summary>
        /// Monnaie de la compatibilité
        /// </summary>
        [DataMember]
        public string Monnaie { get; set; }

        /// <summary>
        /// Qualité d'impression des éditions
        /// </summary>
        [DataMember]
        public string Qualite { get; set; }

        /// <summary>
        /// Transference du portable vers bureau
        /// </summary>
        [DataMember]
        public DateTime? DateTransfertPortable { get; set; }

        /// <summary>
        /// Transfert du bureau vers l'atelier
        /// </summary>
        [DataMember]
        public DateTime? DateTransfertBureau { get; set; }

        /// <summary>
        /// Date de transfert vers l'atelier
        /// </summary>
        [DataMember]
        public DateTime? DateTransfertAtelier { get; set; }

        /// <summary>
        /// Date de traitement
        /// </summary>
        [DataMember]
        public DateTime? DateTraitement { get; set; }

        /// <summary>
        /// Type d'écritures comptables
        /// </summary>
        [DataMember]
        public string TypeEcritures { get; set; }

        /// <summary>
        /// Utilise analytique
        /// </summary>
        [DataMember]
        public bool? UtiliseAnalytique { get; set; }

        /// <summary>
        /// Nombre d'exemplaires
        /// </summary>
        [DataMember]
        public int? NombreExemplaire { get; set; }

        /// <summary>
        /// Correspond au Groupe
        /// </summary>
        [DataMember]
        public bool? CorrespondGroupe { get; set; }

        /// <summary>
        /// Copie PDF
        /// </summary>
        [DataMember]
        public bool? CopiesPDF { get; set; }

        /// <summary>
        /// Members from here down carry no description; most fields are nullable so an unset value
        /// stays distinct from a default.
        /// </summary>
        [DataMember]
        public int? NombreCopies { get; set; }

        [DataMember]
        public string RapportTraitement { get; set; }

        [DataMember]
        public string SiteDemandeur { get; set; }

        [DataMember]
        public string Demandeur { get; set; }

        [DataMember]
        public string GroupeTache { get; set; }

        /// <summary>
        /// Free text as received; no format is imposed here.
        /// </summary>
        [DataMember]
        public string Criteres { get; set; }

        [DataMember]
        public string ProgrammeTravail { get; set; }

        [DataMember]
        public string GroupeCo { get; set; }
    }
}
