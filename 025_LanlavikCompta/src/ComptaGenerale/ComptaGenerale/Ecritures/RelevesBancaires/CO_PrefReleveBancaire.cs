using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Each preference pairs a nullable value, null meaning not set, with an "Est...Obligatoire"
    /// flag; only the value carries the attribute tying it to its enumeration entry.
    /// </summary>
    public class CO_PrefReleveBancaire
    {
        /// <summary>
        /// Préférence de saisie assisté
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.SaisieAssistee)]
        public bool? SaisieAssistee { get; set; }
        
        /// <summary>
        /// Plain flag with no attribute; it stays outside the attribute-based mapping.
        /// </summary>
        public bool EstSaisieAssisteeObligatoire { get; set; }


        /// <summary>
        /// Préférence de l'affichage des montants
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.AffichageMontants)]
        public int? AffichageMontants { get; set; }
        
        public bool EstAffichageMontantsObligatoire { get; set; }


        /// <summary>
        /// Préférence de demander la saisie du num piece sur les opérations reliées à ce format
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.SaisieNumeroPiece)]
        public bool? SaisieNumeroPiece { get; set; }
        
        public bool EstSaisieNumeroPieceObligatoire { get; set; }


        /// <summary>
        /// Préférence de l'affichage de la date de valeur
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.AffichageDateValeur)]
        public bool? AffichageDateValeur { get; set; }
        
        public bool EstAffichageDateValeurObligatoire { get; set; }


        /// <summary>
        /// Affichage du code opération dans l'écran de comptabilisation + grisage du N° de pièce pour les opérations qui déclenchent du règlement automatique auto
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.AffichageCodeOperation)]
        public bool? AffichageCodeOperation { get; set; }
        
        public bool EstAffichageCodeOperationObligatoire { get; set; }


        /// <summary>
        /// Affichage obligatoire de la date facture lors de la comptabilisation
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.SaisieDateFacture)]
        public bool? SaisieDateFacture { get; set; }
        
        public bool EstSaisieDateFactureObligatoire { get; set; }


        /// <summary>
        /// Visualiser le libellé du compte comptable bancaire
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.AffichageLibelleCompte)]
        public bool? AffichageLibelleCompte { get; set; }
        
        public bool EstAffichageLibelleCompteObligatoire { get; set; }


        /// <summary>
        /// Numérotation du numéro de pièce
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.IncrementAutoNumeroPiece)]
        public TypeIncrementAutoNoPiece? IncrementAutoNumeroPiece { get; set; }

        public bool EstIncrementAutoNumeroPieceObligatoire { get; set; }


        /// <summary>
        /// Préférence de demander la saisie du montant et du taux de TVA sur les opérations reliées à ce format
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.SaisieMontantsTVA)]
        public bool? SaisieMontantsTVA { get; set; }

        public bool EstSaisieMontantsTVAObligatoire { get; set; }


        /// <summary>
        /// Calcul automatique de la TVA lors de l'import
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.CalculAutomatiqueTVA)]
        public bool? CalculAutomatiqueTVA { get; set; }

        public bool EstCalculAutomatiqueTVAObligatoire { get; set; }


        /// <summary>
        /// Utilisation des comptes associés à un Tiers lors de l'utilisation d'un auxiliaire
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.UtilisationComptesAssocies)]
        public bool? UtilisationComptesAssocies { get; set; }

        public bool EstUtilisationComptesAssociesObligatoire { get; set; }


        /// <summary>
        /// Activer Reprise du libellé du plan comptable
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.RepriseLibellePlanComptable)]
        public bool? RepriseLibellePlanComptable { get; set; }

        public bool EstRepriseLibellePlanComptableObligatoire { get; set; }


        /// <summary>
        /// Libellé de la contrepartie Auto-générée
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.LibelleContrepartieAutogeneree)]
        public ModeAlimentationLibelleSaisie? LibelleContrepartieAutogeneree { get; set; }

        public bool EstLibelleContrepartieAutogenereeObligatoire { get; set; }


        /// <summary>
        /// Numéro de la contrepartie Auto-générée
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.NumeroContrepartieAutogeneree)]
        public ModeAlimentationLibelleSaisie? NumeroContrepartieAutogeneree { get; set; }

        public bool EstNumeroContrepartieAutogenereeObligatoire { get; set; }


        /// <summary>
        /// Libellé de la TVA Auto-générée
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.LibelleTVAAutogeneree)]
        public ModeAlimentationLibelleSaisie? LibelleTVAAutogeneree { get; set; }

        public bool EstLibelleTVAAutogenereeObligatoire { get; set; }


        /// <summary>
        /// Liste des numéros de comptes au libellé repris
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.ComptesAuLibelleRepris)]
        public string ComptesAuLibelleRepris { get; set; }

        public bool EstComptesAuLibelleReprisObligatoire { get; set; }


        /// <summary>
        /// Type de libellé de l'écriture automatique
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.TypeLibelleRecoAutoId)]
        public TypeLibelleRecoAuto? TypeLibelleRecoAutoId { get; set; }

        public bool EstTypeLibelleRecoAutoIdObligatoire { get; set; }


        /// <summary>
        /// Limitation sur les comptes de contrepartie <br/>
        /// - NULL --> Plan Comptable <br/>
        /// - 1 --> Echéancier de comptes
        /// </summary>
        [SaisiePrefReleveBancaire(EnumIdentifiant = TypeSaisiePrefReleveBancaire.LimitationListeComptesMvt)]
        public bool? LimitationListeComptesMvt { get; set; }

        public bool EstLimitationListeComptesMvtObligatoire { get; set; }
    }
}
