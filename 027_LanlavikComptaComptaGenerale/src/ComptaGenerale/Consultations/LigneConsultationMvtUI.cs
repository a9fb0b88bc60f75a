using Lanlavik;
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe décrivant une ligne d'une consultation de mouvements
    /// </summary>
    public class LigneConsultationMvtUI
    {
        /// <summary>
        /// Classe de l'écriture de la ligne, null si non défini
        /// </summary>
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary>
        /// Code devise de la ligne, null si non défini
        /// </summary>
        public string CodeDevise { get; set; }

        /// <summary>
        /// Code du lettrage initial, s'il existe, s'il a été partiellement traité
        /// </summary>
        public string CodeLettrage { get; set; }

        /// <summary>
        /// Code produit de la ligne, null si non défini
        /// </summary>
        public string CodeProduit { get; set; }

        /// <summary>
        /// Code TVA de la ligne, null si non défini
        /// </summary>
        public string CodeTVA { get; set; }

        /// <summary>
        /// Collaborateur ayant créé un lettrage partiel de la ligne dans la période de consultation selon les gl, null sinon
        /// </summary>
        public string CollaCreationLettrage { get; set; }

        /// <summary>
        /// Numéro du compte de la ligne
        /// </summary>
        public string Compte { get; set; }

        /// <summary>
        /// Identifiant du compte de la ligne
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Identifiant du compte contrepartie, s'il existe, null sinon
        /// Permet de déterminer si l'ecriture du mouvement contenant une ventilation stock contient deux ventilation de stock
        /// </summary>
        public Guid? CptContrepartieId { get; set; }

        /// <summary>
        /// Date de la ligne d'origine définie comme ceci :
        /// _ si c'est une ligne de mouvement simple, c'est la date du mouvement
        /// _ si c'est une ligne de mouvement généré sur le compte contrepartie, c'est la date du mouvement ecriveur
        /// _ si c'est une ligne de mouvement généré sur le compte lié, c'est la date du mouvement généré
        /// _ si c'est une ligne de mouvement appartenant au chemin horizontal d'une partie double, c'est la date du mouvement contenant le mouvement horizontal
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Date de la dernière valid de la ligne d'origine, null si non renseigné
        /// </summary>
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Date d'échéance de la ligne d'origine, null si non renseigné
        /// </summary>
        public DateTime? Date1erEcheance { get; set; }

        /// <summary>
        /// Date de valeur (2eme) de la ligne d'origine, null si non renseigné
        /// </summary>
        public DateTime? Date2 { get; set; }

        /// <summary>
        /// Date de déclaration de TVA, null si ligne non déclarée en TVA
        /// </summary>
        public DateTime? DateDeclarationTVA { get; set; }

        /// <summary>
        /// Date du dernier lettrage de la ligne en temps que ligne d'ouverture du lettrage initial, s'il existe, null sinon
        /// </summary>
        public DateTime? DateLettrage { get; set; }

        /// <summary>
        /// Mantis #25903 (ajouté de nouveau sur ce ticket pour balance comparative #34044)
        /// Date de l'écriture origine associée aux mouvements générés issus d'autres écritures (mouv contre partie et liés)
        /// </summary>
        public DateTime? DateOrigine { get; set; }

        /// <summary>
        /// Date de pointage de la ligne sauf dans le cas d'un lettrage
        /// </summary>
        public DateTime? DatePointage { get; set; }

        /// <summary>
        /// Identifiant unique de l'ecriture
        /// </summary>
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Indique si le compte est lié
        /// </summary>
        public bool EstCompteLie { get; set; }

        /// <summary>
        /// Indique si la date origine est dans une période différente de la ligne
        /// </summary>
        public bool EstHorsPeriodeOrigine { get; set; }

        /// <summary>
        /// Indique si le lettrage est partiel, null si la ligne n'est pas lettrée
        /// </summary>
        public bool? EstLettragePartiel { get; set; }

        /// <summary>
        /// Indique si la LigneMvt est en mode verrouillée
        /// </summary>
        public bool EstVerrouille { get; set; }

        /// <summary>
        /// Etat de la ligne selon le visa de l'écriture ou de l'actif : pas étalé, reprise exo précédent non traité, reprise exo précédent traité, null sinon
        /// </summary>
        public Etat? Etat { get; set; }

        /// <summary>
        /// Identifiant unique de la ligne, auto-généré, non significatifs en lecture
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Code journal de la ligne d'origine
        /// </summary>
        public string Journal { get; set; }

        /// <summary>
        /// Dernière date de modification dans le lettrage initial, si la ligne à un lettrage initial sinon null
        /// </summary>
        public DateTime? LettrageDtModif { get; set; }

        /// <summary>
        /// Identifiant du lettrage de la ligne
        /// </summary>
        public Guid? LettrageId { get; set; }

        /// <summary>
        /// Libellé de la ligne d'origine
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Checkbox de validation d'une ligne de mouvement
        /// </summary>
        public ModeLettrageConsultationMvt? ModeLettrageId { get; set; }


        /// <summary>
        /// Montant crédit de la ligne dans la devise du dossier
        /// Mantis #29052 Déclaré ENV2 pr la bal compar et supprimé de ENV3
        /// </summary>
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Montant crédit de la ligne dans la devise de la ligne
        /// </summary>
        public decimal? MontantCreditDevise { get; set; }

        /// <summary>
        /// Montant crédit TOTAL des mouvements de la période de consultation
        /// </summary>
        public decimal? MontantCreditPourPeriodeConsultation { get; set; }

        /// <summary>
        /// Montant débit de la ligne dans la devise du dossier
        /// Mantis #29052
        /// </summary>
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant débit de la ligne dans la devise de la ligne
        /// </summary>
        public decimal? MontantDebitDevise { get; set; }

        /// <summary>
        /// Montant débit TOTAL des mouvements de la période de consultation
        /// </summary>
        public decimal? MontantDebitPourPeriodeConsultation { get; set; }


        /// <summary>
        /// Montant HT de la ligne dans la devise du dossier
        /// </summary>
        public decimal? MontantHT { get; set; }

        /// <summary>
        /// Montant HT TOTAL des mouvements de la période de consultation
        /// </summary>
        public decimal? MontantHTPourPeriodeConsultation { get; set; }

        /// <summary>
        /// Identifiant du mouvement maitre de la ligne, s'il existe
        /// </summary>
        public Guid? MvtMaitreId { get; set; }

        /// <summary>
        /// Numéro de pièce de l'écriture
        /// </summary>
        public string NoPiece { get; set; }

        /// <summary>
        /// No d'ordre des la décomposition sur plusieurs exercices 
        /// </summary>
        public int NoOrdre { get; set; }

        /// <summary>
        /// Clé numérique de l'ecriture
        /// </summary>
        [Key]
        public int Ordre { get; set; }


        /// <summary>
        /// Libellé de la rubrique de TVA, si la ligne est récapitulative TVA
        /// et que les comptes de TVA ne sont pas déclarés dans les rubrique
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Origine du compte sur lequel la prévisiona été générée.
        /// Gère les cas A => B Origine = A  et A gen B => Origine = B
        /// </summary>
        public OrigineCompteLie? OrigineCompteLie { get; set; }

        /// <summary>
        /// Indique si la ligne possède une ventilation stock.
        /// Permet de connaitre les lignes pour lequel il est possible d'affiché la fenêtre de ventilation stock.
        /// </summary>
        public bool PossedeVentilationStock { get; set; }

        /// <summary>
        /// Qualifiant de la ligne d'origine, null si non défini
        /// </summary>
        public QualifiantMouvement? QualifiantMouvement { get; set; }

        /// <summary>
        /// Première quantité de la ligne d'origine, null si non défini
        /// </summary>
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Première quantité TOTAL des mouvements de la période de consultation
        /// </summary>
        public decimal? Quantite1PourPeriodeConsultation { get; set; }

        /// <summary>
        /// Seconde quantité de la ligne d'origine, null si non défini
        /// </summary>
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Seconde quantité TOTAL des mouvements de la période de consultation
        /// </summary>
        public decimal? Quantite2PourPeriodeConsultation { get; set; }

        /// <summary>
        /// Troisième quantité de la ligne d'origine, null si non défini
        /// </summary>
        public decimal? Quantite3 { get; set; }

        /// <summary>
        /// Quatrième quantité de la ligne d'origine, null si non défini
        /// </summary>
        public decimal? Quantite4 { get; set; }

        /// <summary>
        /// Cinquième quantité de la ligne d'origine, null si non défini
        /// </summary>
        public decimal? Quantite5 { get; set; }

        /// <summary>
        /// Identifiant du rapprochement de la ligne, null si la ligne n'est pas rapprochée
        /// </summary>
        public Guid? RapprochementId { get; set; }

        /// <summary>
        /// Libellé de l'activité affectée à la ligne si exploitée, lorsque la ligne d'origine
        /// a une affectation analytique cappliable et que l'exploitation comptable est définie, null sinon
        /// </summary>
        public string RgpActiviteLibelle { get; set; }

        /// <summary>
        /// Ordre de l'activité affectée à la ligne si exploitée, lorsque la ligne d'origine
        /// a une affectation analytique cappliable et que l'exploitation comptable est définie, null sinon
        /// Utile pour org les mvts dans l'écran de cons en fct du poste repère
        /// #34475 NPE exploitation kiné et id préfixé car plantait si différents types d'espaces de travail
        /// </summary>
        public int? RgpActiviteOrdre { get; set; }

        /// <summary>
        /// Activité affecté. Possible si le compte est en RGP CR affichage du code ou du libellé
        /// </summary>
        public string RgpActiviteAffectation { get; set; }

        /// <summary>
        /// Montant (crédit-débit) du mouvement ajouté à la somme des mouvements précédents, null sinon
        /// </summary>
        public decimal? SoldeProgressif { get; set; }

        /// <summary>
        /// Taux de TVA décompactée de la ligne d'origine définie comme ceci
        /// Si le taux de TVA d'une ligne de plusieurs ventilations de TVA est différent pour les n ventilations
        /// Faire la somme des taux de TVA pondérés par leur montant HT(ventilation taux TVA/total montant HT) 
        /// et diviser cette somme par le montant HT de toutes les ventilations
        /// </summary>
        public decimal? TauxTVA { get; set; }

        /// <summary>
        /// Taux de TVA calculée de la ligne en partie double
        /// </summary>
        public decimal? TauxTVACalc { get; set; }

        /// <summary>
        /// Type de règlement de la ligne, null si non défini
        /// </summary>
        public TypeReglement? TypeReglement { get; set; }

        /// <summary>
        /// Taux de change de la ligne, null si non défini
        /// </summary>
        public decimal? TauxChange { get; set; }

        /// <summary>
        /// Activité affecté. Possible si le compte est en RGP CR affichage du code ou du libellé
        /// </summary>
        public List<AffectationAnalytiqueMvtUI> AffectationsAnalytique { get; set; }

        /// <summary>
        /// Classe de mouvement d'approvisionnement. Ces mouvements sont des temporaires, ils permettent juste d'avoir les infos facilement
        /// Notamment dans les grilles pour l'affichage du pourcentage
        /// </summary>
        public InfosMvtStockApproUI InfosMvtStockAppro { get; set; }

        /// <summary>
        /// Liste des lignes fusionnées
        /// </summary>
        public List<LigneConsultationMvtUI> ListeLigneFusionnee { get; set; }
    }
}
