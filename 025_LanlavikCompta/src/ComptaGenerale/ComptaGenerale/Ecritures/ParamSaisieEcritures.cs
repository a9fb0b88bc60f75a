using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de paramètres de saisie des écritures
    /// </summary>
    [DataContract]
    public class ParamSaisieEcritures
    {
        /// <summary>
        /// Affichage du libelle du journal
        /// </summary>
        [DataMember]
        public bool AfficherLibelleJournal { get; set; }

        /// <summary>
        /// Affichage du libelle du compte de contrepartie
        /// </summary>
        [DataMember]
        public bool AfficherLibelleCompte { get; set; }

        /// <summary>
        /// Affichage d'une boite d'avertissement
        /// </summary>
        [DataMember]
        public bool AfficherBoiteConfirmation { get; set; }

        /// <summary>
        /// Mode d'affichage des journaux
        /// </summary>
        [DataMember]
        public ModeAffichageJournal ModeAffichageJournal { get; set; }

        /// <summary>
        /// Indicateur d'unicité des pièces sur l'exercice en cours
        /// </summary>
        [DataMember]
        public bool ControlerUniciteNoPiece { get; set; }

        /// <summary>
        /// Type d'incrémentation automatique des numéros de pièces
        /// </summary>
        [DataMember]
        public TypeIncrementAutoNoPiece TypeIncrementAutoNoPiece { get; set; }

        /// <summary>
        /// Liste des types de journaux auxquels l'utilisateur a accès
        /// </summary>
        [DataMember]
        public List<TypeJournal> ListeJournalAutorise { get; set; }

        /// <summary>
        /// Saisie du libellé mouvement
        /// </summary>
        [DataMember]
        public bool SaisieLibelleMouvement { get; set; }

        /// <summary>
        /// Saisie du libellé mouvement
        /// </summary>
        [DataMember]
        public bool LibelleMouvement { get; set; }
        
        /// <summary>
        /// Indicateur de reprise du libellé plan comptable
        /// </summary>
        [DataMember]
        public bool RepriseLibellePlanComptable { get; set; }

        /// <summary>
        /// Retour curseur ecriture suivante
        /// </summary>
        [DataMember]
        public ModeCurseurEcri RetourCurseurEcriSuivante { get; set; }
        
        /// <summary>
        /// Nombre d'écritures dans le bandeau maitre
        /// </summary>
        [DataMember]
        public int NbEcrituresBandeauMaitre { get; set; }

        /// <summary>
        /// Affichage du compte de contrepartie
        /// </summary>
        [DataMember]
        public bool AffichageCompteContrepartie { get; set; }

        /// <summary>
        /// Saisie du compte de contrepartie
        /// </summary>
        [DataMember]
        public bool SaisieCptContrepartie { get; set; }

        /// <summary>
        /// Valider ecriture avec contrepartie
        /// </summary>
        [DataMember]
        public bool ValidEcriMtContrepartie { get; set; }

        /// <summary>
        /// Valider ecriture coherente avec la TVA
        /// </summary>
        [DataMember]
        public bool ValidEcriCoherenteTVA { get; set; }

        /// <summary>
        /// Reprise libelle et reparition compte contrepartie ecriture précédente
        /// </summary>
        [DataMember]
        public bool RepriseLibelleEtCptContrepartieEcriPrec { get; set; }

        /// <summary>
        /// Coche d'affichage du montant de contrepartie
        /// </summary>
        [DataMember]
        public bool AffichageMontantContrepartie { get; set; }

        /// <summary>
        /// Coche de saisie du montant de contrepartie
        /// </summary>
        [DataMember]
        public bool SaisieMontantContrepartie { get; set; }

        /// <summary>
        /// Coche d'utilisation des comptes associés
        /// </summary>
        [DataMember]
        public bool UtilisationComptesAssocies { get; set; }

        /// <summary>
        /// somme du libellé du piece dans le compte
        /// </summary>
        [DataMember]
        public bool ActivationCompteLibellePiece { get; set; }
        
        /// <summary>
        /// Saisie du libelle piece
        /// </summary>
        [DataMember]
        public bool SaisieLibellePiece { get; set; }

        /// <summary>
        /// Controle du montant de contrepartie
        /// </summary>
        [DataMember]
        public bool ControlerMontantContrepartie { get; set; }

        /// <summary>
        /// Coche d'affichage des écritures en saisie
        /// </summary>
        [DataMember]
        public bool AfficherEcriSaisieUniquement { get; set; }

        /// <summary>
        /// Coche d'affichage du numéro facture
        /// </summary>
        [DataMember]
        public bool AffichageNumeroFacture { get; set; }

        /// <summary>
        /// Coche de saisie de la date facture
        /// </summary>
        [DataMember]
        public bool SaisieDateFacture { get; set; }

        /// <summary>
        /// Coche d'affichage de la saisie des codes TVA
        /// </summary>
        [DataMember]
        public bool AffichageCodeTVA { get; set; }

        /// <summary>
        /// Coche d'affichage de la saisie des montants TVA
        /// </summary>
        [DataMember]
        public bool AffichageMontantsTVA { get; set; }
        
        /// <summary>
        /// Coche de calcul automatique de TVA
        /// </summary>
        [DataMember]
        public bool CalculAutoTVA { get; set; }

        /// <summary>
        /// Mode d'alimentation de lignes TVA : reprise du libelle de saisie principal
        /// </summary>
        [DataMember]
        public ModeAlimentationLibelleSaisie ModeAlimentationLibelleRepriseTVA { get; set; }

        /// <summary>
        /// Mode d'alimentation libellé contrepartie auto-generée
        /// </summary>
        [DataMember]
        public ModeAlimentationLibelleSaisie LibelleContrepartieAutogeneree { get; set; }

        /// <summary>
        /// Mode d'alimentation Numero contrepartie auto-generée
        /// </summary>
        [DataMember]
        public ModeAlimentationLibelleSaisie NumeroContrepartieAutogeneree { get; set; }

        /// <summary>
        /// Coche de saisie de la date 1
        /// </summary>
        [DataMember]
        public ModePermanenceEcri AffichageDate1 { get; set; }
        /// <summary>
        /// Coche de saisie de la date 2
        /// </summary>
        [DataMember]
        public ModePermanenceEcri AffichageDate2 { get; set; }

        /// <summary>
        /// Mode de saisie du numero de piece
        /// </summary>
        [DataMember]
        public ModePermanenceEcri AffichageNumero { get; set; }

        /// <summary>
        /// Mode de saisie du critère 1
        /// </summary>
        [DataMember]
        public ModePermanenceEcri AffichageQuantite1 { get; set; }
        /// <summary>
        /// Mode de saisie du critère 2
        /// </summary>
        [DataMember]
        public ModePermanenceEcri AffichageQuantite2 { get; set; }

        /// <summary>
        /// Accès au qualifiant mouvement
        /// </summary>
        [DataMember]
        public bool AccesQualifiantMouvement { get; set; }

        /// <summary>
        /// Compte exploitant par défaut
        /// </summary>
        [DataMember]
        public string CompteExploitantDefaut { get; set; }

        /// <summary>
        /// Retrait du visa de modification d'une écriture validée
        /// </summary>
        [DataMember]
        public bool RetraitVisaModifEcrGest { get; set; }

        /// <summary>
        /// Numéros de compte sur liste du compte de contrepartie (préférence dossier)
        /// </summary>
        [DataMember]
        public string ComptesConcernes { get; set; }

        /// <summary>
        /// Saisie assistée
        /// </summary>
        [DataMember]
        public bool EstSaisieAssisteActive { get; set; }

        /// <summary>
        /// Règlement fournisseurs ou clients en cours de saisie
        /// </summary>
        [DataMember]
        public List<MasqueSaisieEcriture> TypeSaisieAutoriseRegltLettrage { get; set; }
        
        /// <summary>
        /// Saisie des dates d'échéances : fournisseurs ou clients ou les deux
        /// </summary>
        [DataMember]
        public bool DatesEcheances { get; set; }

        /// <summary>
        /// Saisie des dates d'échéances sur les fournisseurs
        /// </summary>
        [DataMember]
        public bool EcheancesFournisseurs { get; set; }

        /// <summary>
        /// Saisie des dates d'échéances sur les clients
        /// </summary>
        [DataMember]
        public bool EcheancesClients { get; set; }

        /// <summary>
        /// Liste des numéros de compte fournisseurs
        /// </summary>
        [DataMember]
        public string ListeNumerosCompteFournisseurs { get; set; }

        /// <summary>
        /// Liste des numéros de compte clients
        /// </summary>
        [DataMember]
        public string ListeNumerosCompteClients { get; set; }

        /// <summary>
        /// Affichage du mode de règlement
        /// </summary>
        [DataMember]
        public bool AffichageModeReglement { get; set; }

        /// <summary>
        /// Saisie échéances dans Entête (true) ou dans Libellé (false)
        /// </summary>
        [DataMember]
        public bool SaisieEcheancesEntete { get; set; }

        /// <summary>
        /// Lancement popup CO0106
        /// </summary>
        [DataMember]
        public bool AppelAutoSaisieImmo { get; set; }

        /// <summary>
        /// Lancement popup CO0156
        /// </summary>
        [DataMember]
        public bool AppelAutoSaisieEmprunt { get; set; }

        /// <summary>
        /// Lancement CO0400
        /// </summary>
        [DataMember]
        public bool AppelAutoSaisieContrat { get; set; }

        /// <summary>
        /// Compte pour reprise libellé
        /// </summary>
        [DataMember]
        public string CompteReprisLibelle { get; set; }

        /// <summary>
        /// Gestion de la TVA en différée
        /// </summary>
        [DataMember]
        public bool GestionTVANiveauReleveBancaire { get; set; }

        /// <summary>
        /// Affichage du type de document
        /// </summary>
        [DataMember]
        public bool AffichageTypeDocument { get; set; }

        /// <summary>
        /// Affichage des listes de libellés de mouvements sur un compte
        /// </summary>
        [DataMember]
        public bool AffichageListeLibelleMvt { get; set; }

        /// <summary>
        /// Saisir l'analytique après le montant
        /// </summary>
        [DataMember]
        public bool AnalytiqueApresMontant { get; set; }

        /// <summary>
        /// Coche d'affichage de la saisie de l'activité analytique
        /// </summary>
        [DataMember]
        public ModePermanenceEcri AffichageActiviteAnalytique { get; set; }

        /// <summary>
        /// Contrôler la création d'un sous-compte
        /// </summary>
        [DataMember]
        public bool ControlerCreationSousCompte { get; set; }

        /// <summary>
        /// Affichage des documents attachés dans le bandeau d'écritures
        /// </summary>
        [DataMember]
        public bool AffichageDocumentsAttaches { get; set; }

        /// <summary>
        /// Autorisation de correction d'une écriture en GC
        /// </summary>
        [DataMember]
        public bool EstCorrectionEcritureGCAutorisee { get; set; }

        /// <summary>
        /// Affectation des règlements en cours de saisie ou non
        /// </summary>
        [DataMember]
        public bool AffecterRgltEnCoursSaisie { get; set; }

        /// <summary>
        /// Saisie en devise
        /// </summary>
        [DataMember]
        public bool SaisieEnDevise { get; set; }

        /// <summary>
        /// Modification du taux de change autorisée
        /// </summary>
        [DataMember]
        public bool ModificationTauxChangeAutorise { get; set; }

        /// <summary>
        /// Création automatique du compte tiers
        /// </summary>
        [DataMember]
        public bool CreationAutoCptTiers { get; set; }

        /// <summary>
        /// Affichage ou non du récapitulatif de la TVA
        /// </summary>
        [DataMember]
        public bool AfficherRecapTVA { get; set; }

        /// <summary>
        /// Limitation à la liste des comptes du mouvement
        /// </summary>
        [DataMember]
        public bool LimitationListeComptesMvt { get; set; }

    }

}
