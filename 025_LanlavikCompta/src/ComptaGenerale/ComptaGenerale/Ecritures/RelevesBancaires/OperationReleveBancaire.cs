using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{

    /// <summary>
    /// Contract for one statement operation. Members use short explicit wire names ("A", "B", …,
    /// "AI"), so renaming a property is safe but changing or reusing a Name breaks exchange with
    /// peers that already use these names. A new member needs a name that no other member of this
    /// class uses.
    /// </summary>
    [DataContract]
    public class OperationReleveBancaire
	{
        #region Attributs

        #region OperationReleveBancaire

        /// <summary>
        /// Code de l'opération bancaire issu du code de fin de libellé
        /// </summary>
        [DataMember(Name="B")]
        public string CodeOperation { get; set; }

        // RG_I002_000208 Méthode
        /// <summary>
        /// Endroit où sera affecté la compte de contrepartie remonté dans les écritures
        /// </summary>
        [DataMember(Name="T")]
        public Guid? CptContrepartieId { get; set; }

        /// <summary>
        /// Date de facture
        /// Utilisé dans le cas ou la prestation de service permet de récupérer la date de facture
        /// Applicable pour caisse epargne, caisse epargne CEGID, caisse d'entreprise, crédits Agricole...uniquement.
        /// </summary>
        [DataMember(Name="C")]
        public DateTime? DateFacture { get; set; }

        /// <summary>
        /// Date de l'opération
        /// Remontée dans le cas ou l'on affiche (ou non) la date opération dans le grille critère de sélection 
        /// </summary>
        [DataMember(Name="A")]
        public DateTime DateOperation { get; set; }
        
        /// <summary>
        /// Date valeur de l'opération
        /// Remonté dans le cas ou l'on affiche (ou non) la date valeur dans le grille critère de sélection 
        /// </summary>
        [DataMember(Name="D")]
        public DateTime? DateValeur { get; set; }

        /// <summary>
        /// Identifiant de la devise du compte bancaire
        /// </summary>
        [DataMember(Name="AB")]
        public string DeviseId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember(Name="P")]
        public Guid DossierId { get; set; }
        
        /// <summary>
        /// Booléeen indiquant si l'opération du relevé a été reconnue automatiquement
        /// </summary>
        [DataMember(Name="E")]
        public bool EstReconnueAuto { get; set; }

        /// <summary>
        /// Etat de l'opération du relevé
        /// </summary>
        [DataMember(Name="F")]
        public EtatOperationReleveBancaire Etat { get; set; }

        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember(Name="I")]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'opération du relevé
        /// </summary>
        [DataMember(Name="H")]
        public string Identifiant { get; set; }

        /// <summary>
        /// Identifiant du libellé de catégorie d'opération du relevé
        /// </summary>
        [DataMember(Name="W")]
        public Guid? LibelleCategorieId { get; set; }

        /// <summary>
        /// Entête retournée par le fournisseur par opération du relevé
        /// remonté dans le cas ou l'on affiche (ou non) le libellé entête dans le grille critère de sélection 
        /// </summary>
        [DataMember(Name="J")]
        public string LibelleEntete { get; set; }

        // RG_I002_000423 Méthode
        // RG_I002_000427 Méthode
        /// <summary>
        /// la liste des libelle par opération du relevé
        /// </summary>
        [DataMember(Name="R")]
        public List<LibelleReleveBancaire> ListeLibelle { get; set; }

        /// <summary>
        /// Movements attached to the operation, serialized under "S". The list can be null after
        /// deserialization when the sender leaves it out, so readers should check it before
        /// iterating.
        /// </summary>
        [DataMember(Name="S")]
        public List<MouvementReleve> ListeMouvement { get; set; }

        /// <summary>
        /// montant créditeur de l'opération du relevé bancaire
        /// </summary>
        [DataMember(Name="K")]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// montant débiteur de l'opération du relevé bancaire
        /// </summary>
        [DataMember(Name="L")]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Nombre de décimales à afficher pour les montants de l'operation suivant le profil utilisateur 
        /// </summary>
        [DataMember(Name="AC")]
        public int NbDecimalMontant { get; set; }

        /// <summary>
        /// Numéro opération du relevé
        /// </summary>
        [DataMember(Name="M")]
        public string NumeroOperation { get; set; }

        /// <summary>
        /// Numéro de pièce du relevé
        /// </summary>
        [DataMember(Name="N")]
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Contenu d'un commentaire associé à une ligne de relevé
        /// </summary>
        [DataMember(Name="U")]
        public OperationReleveBancaireCommentaire OperationReleveBancaireCommentaire { get; set; }

        /// <summary>
        /// Ordre de l'opération du relevé
        /// </summary>
        [DataMember(Name="V")]
        public int Ordre { get; set; }

        /// <summary>
        /// Flag indiquant si l'opération du relevé a été qualifiée en collaboratif
        /// </summary>
        [DataMember(Name="AA")]
        public bool QualifCollaboratif { get; set; }

        /// <summary>
        /// Three separate automatic recognition flags, serialized under "X", "Y" and "Z". They are
        /// independent of EstReconnueAuto, and nothing in this class keeps them consistent with it.
        /// </summary>
        [DataMember(Name="X")]
        public bool RecoAuto1 { get; set; }

        [DataMember(Name="Y")]
        public bool RecoAuto2 { get; set; }

        [DataMember(Name="Z")]
        public bool RecoAuto3 { get; set; }

        /// <summary>
        /// Parent statement of this operation. It should match the Id of the ReleveBancaire whose
        /// ListeOperation holds it.
        /// </summary>
        [DataMember(Name="O")]
        public Guid ReleveBancaireId { get; set; }

        /// <summary>
        /// Bank operation type code, kept as a string. Nothing here checks it against
        /// CodeOperation.
        /// </summary>
        [DataMember(Name="Q")]
        public string TypeOperationBancaireCode { get; set; }
        #endregion

        //0000389: Ajouter la notion de "dispo client équipe" dans les opérations d'un relevé bancaire
        /// <summary>
        /// Date de la dernière qualification de l'operation
        /// Si la date est renseignée cela permet de detecter que l'opération a été modifiée par le cabinet, 
        /// dans le cas de la disponibilité client avec l'équipe comptable
        /// </summary>
        [DataMember(Name="AD")]
        public DateTime? DateDerniereQualification { get; set; }

        /// <summary>
        /// Date à partir derquelle l'opération est dispo sur le collaboratif
        /// </summary>
        [DataMember(Name="AE")]
        public DateTime? DateDispoCollaboratif { get; set; }

        /// <summary>
        /// Date à partir derquelle l'opération est dispo avec l'équipe comptable
        /// </summary>
        [DataMember(Name="AF")]
        public DateTime? DateDispoClientEquipe { get; set; }

        /// <summary>
        /// Date à partir derquelle l'opération est enovyée par le client vers le cabinet
        /// </summary>
        [DataMember(Name="AG")]
        public DateTime? DateEnvoyee { get; set; }
        /// <summary>
        /// Date à partir derquelle l'opération est à traiter par le comptable
        /// </summary>
        [DataMember(Name="AH")]
        public DateTime? DateDispoComptable { get; set; }
        //Fin 389

        /// <summary>
        /// 0000249: Mettre en place la notion de saisie manuelle d'un relevé pour le client
        /// Booléen spécifiant si l'opération est une opération manuelle 
        /// </summary>
        [DataMember(Name="AI")]
        public bool EstSaisieManuelle { get; set; }

        #endregion
	}
}
