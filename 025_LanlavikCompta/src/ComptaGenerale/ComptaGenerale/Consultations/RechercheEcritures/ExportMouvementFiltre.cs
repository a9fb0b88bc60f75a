    namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
    {
        using System;
        using System.Collections.Generic;
        using System.Runtime.Serialization;
        using System.ServiceModel;
        using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations;
        using Enum = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations;
        using EnumJA = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
        using EnumMvt = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

        /// <summary>
        /// Filtre des mouvements (utilisé pour export)
        /// </summary>
        [DataContract]
        public class ExportMouvementFiltre
        {
            /// <summary>
            /// Obtient ou défini l'id du dossier
            /// </summary>
            [DataMember]
            public Guid DossierId { get; set; }

            /// <summary>
            /// Obtient ou défini l'id de l'exercice ou se fait la recherche
            /// </summary>
            [DataMember]
            public Guid PeriodePId { get; set; }

            /// <summary>
            /// Obtient ou défini l'id de l'exercice précédent (pour les report à nouveaux)
            /// </summary>
            [DataMember]
            public Guid? PeriodePMoins1Id { get; set; }

            /// <summary>
            /// Obtient ou défini l'id de l'exercice suivant (pour la fin des reports à nouveaux)
            /// </summary>
            [DataMember]
            public Guid? PeriodePPlus1Id { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° cpte début
            /// </summary>
            [DataMember]
            public string CompteDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° cpte fin
            /// </summary>
            [DataMember]
            public string CompteFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur l'etat lettrage
            /// </summary>
            [DataMember]
            public Enum.ExportEtatLettrage EtatLettrage { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur l'etat de poinatge
            /// </summary>
            [DataMember]
            public Enum.ExportEtatPointage EtatPointage { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le renseignement de la date 1
            /// </summary>
            [DataMember]
            public Enum.ExportDateRenseignee Date1Renseignee { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le renseignement de la date 2
            /// </summary>
            [DataMember]
            public Enum.ExportDateRenseignee Date2Renseignee { get; set; }

            /// <summary>
            /// Obtient ou définit l'ordre de Tri
            /// </summary>
            [DataMember]
            public Enum.ExportOrdreTri OrdreTri { get; set; }

            /// <summary>
            /// Obtient ou défini le N° de la page demandé (1 commence)
            /// </summary>
            [DataMember]
            public int NumPage { get; set; }

            /// <summary>
            /// Obtient ou défini le nb de lignes par page
            /// </summary>
            [DataMember]
            public int NbLignesPage { get; set; }

            /// <summary>
            /// Filtre sur le qualifiant mvt Sans, D, C, O
            /// </summary>
            [DataMember]
            public Enum.ExportQualifiantMvt QualifiantMvtRenseigne { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° de piece debut
            /// </summary>
            [DataMember]
            public string NoPieceDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° de piece fin
            /// </summary>
            [DataMember]
            public string NoPieceFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre Montant Débit
            /// </summary>
            [DataMember]
            public decimal? MontantDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre Montant Credit
            /// </summary>
            [DataMember]
            public decimal? MontantFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le Sens du montant DC, C, D
            /// </summary>
            [DataMember]
            public EnumMvt.SensMontant? SensMvt { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le choix de devise D,M, C
            /// </summary>
            [DataMember]
            public ExportDeviseMvt ChoixDevise { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le code devise CAD, USD
            /// </summary>
            [DataMember]
            public string Devise { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur l'emetteur du mvt Comptable, OD, Règlements
            /// </summary>
            [DataMember]
            public int FiltreEmetteurExport { get; set; }

            /// <summary>
            /// Obtient ou défini la liste des journaux exclus de la recherche
            /// </summary>
            [DataMember]
            public List<EnumJA.TypeJournal> ListeJnlExclus { get; set; }

            /// <summary>
            /// Obtient ou défini la liste des qualifiants de mouvement à export
            /// </summary>
            [DataMember]
            public List<EnumMvt.QualifiantMouvement> ListeQualifiantMvt { get; set; }
        }

        /// <summary>
        /// Objet Encapsulation des filtres de la consultation mvt recherche ecriture
        /// </summary>
        [MessageContract]
        public class FiltresConsultationMvtRechEcri
        {
            /// <summary>
            /// Obtient ou défini le filtre sur le code TVA Debut de la tranche
            /// </summary>
            [MessageHeader]
            public string CodeTVADebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le code TVA Fin de la tranche
            /// </summary>
            [MessageHeader]
            public string CodeTVAFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le code Collaborateur
            /// </summary>
            [MessageHeader]
            public string Collaborateur { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° cpte début 
            /// </summary>
            [MessageHeader]
            public string CompteDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° cpte fin 
            /// </summary>
            [MessageHeader]
            public string CompteFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le Compte contre-partie
            /// </summary>
            [MessageHeader]
            public Guid? CptContrepartie { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur la Date de création début
            /// </summary>
            [MessageHeader]
            public DateTime? DateCreationDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur la Date de création fin
            /// </summary>
            [MessageHeader]
            public DateTime? DateCreationFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur la date de modif début
            /// </summary>
            [MessageHeader]
            public DateTime? DateModificationDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur la date de modif fin
            /// </summary>
            [MessageHeader]
            public DateTime? DateModificationFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur la Date de mouvement debut
            /// </summary>
            [MessageHeader]
            public DateTime DateMouvementDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur la Date de mouvement fin
            /// </summary>
            [MessageHeader]
            public DateTime DateMouvementFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le code TVA à blanc
            /// </summary>
            [MessageHeader]
            public bool EstCodeTVAVide { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le code lettrage à blanc
            /// </summary>
            [MessageHeader]
            public bool EstLettrageVide { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° de facture à blanc
            /// </summary>
            [MessageHeader]
            public bool EstNoFactureVide { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le N° de piece à blanc
            /// </summary>
            [MessageHeader]
            public bool EstNoPieceVide { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le journal debut
            /// </summary>
            [MessageHeader]
            public string JournalDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le journal fin
            /// </summary>
            [MessageHeader]
            public string JournalFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le code lettrage debut
            /// </summary>
            [MessageHeader]
            public string LettrageDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le code Lettrage fin
            /// </summary>
            [MessageHeader]
            public string LettrageFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le Libelle du mouvement
            /// </summary>
            [MessageHeader]
            public string LibelleMouvement { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le Libelle de la piece
            /// </summary>
            [MessageHeader]
            public string LibellePiece { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le montant du mouvement debut
            /// </summary>
            [MessageHeader]
            public decimal? MontantDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le montant du mouvemnet fin
            /// </summary>
            [MessageHeader]
            public decimal? MontantFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le no facture debut
            /// </summary>
            [MessageHeader]
            public string NoFactureDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le no facture fin
            /// </summary>
            [MessageHeader]
            public string NoFactureFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le n° de piece debut
            /// </summary>
            [MessageHeader]
            public string NoPieceDebut { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le n° de piece fin
            /// </summary>
            [MessageHeader]
            public string NoPieceFin { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur les ecritures dotées d'un commentaire
            /// </summary>
            [MessageHeader]
            public bool PossedeCommentaireEcri { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur les ecritures en doublon
            /// </summary>
            [MessageHeader]
            public bool EnDoublonEcri { get; set; }

            /// <summary>
            /// Obtient ou défini la recherche des résultats sur des montants distincts
            /// </summary>
            [MessageHeader]
            public bool IsZoneLibelleUnique { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le Solde ou montant C/D
            /// </summary>
            [MessageHeader]
            public EnumMvt.EtatSoldeMontant SoldeMontant { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur les types de règlements
            /// </summary>
            [MessageHeader]
            public List<CFGIP.General.Reglements.TypeReglement> TypeReglement { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le type de journal/ émetteur du mvt
            /// </summary>
            [MessageHeader]
            public List<ParametresGeneraux.Journaux.Enumerations.TypeJournal> TypeJournal { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur les types de documents de le mvt
            /// </summary>
            [MessageHeader]
            public List<EnumMvt.TypeDocument> TypeDocument { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur les types de document Qualifiant mvt, DC ...
            /// </summary>
            [MessageHeader]
            public List<EnumMvt.QualifiantMouvement> QualifiantMouvement { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur les types d'écriture mvt, Situation, reports ..
            /// </summary>
            [MessageHeader]
            public List<EnumMvt.ClasseEcriture> TypeEcriture { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur l'émetteur de l'ecriture Comptable,OD,Règlement
            /// </summary>
            [MessageHeader]
            public List<EnumMvt.ProvenanceEcriture> Emetteur { get; set; }

            /// <summary>
            /// Obtient ou défini le filtre sur le statut de l'écriture Validé non eModif saisie simple...
            /// </summary>
            [MessageHeader]
            public List<EnumMvt.StatutEcriture> StatutEcriture { get; set; }

            
        }
    }
