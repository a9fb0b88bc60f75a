using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    /// <summary>
    /// Ligne de déclaration
    /// </summary>
    [DataContract]
    public class CtrlTVALigne
    {
        /// <summary>
        /// Identifiant de ligne
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de la ligne
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Code interne de la ligne
        /// </summary>
        [DataMember]
        public string CodeInterne { get; set; }

        /// <summary>
        /// Libellé de la ligne
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Libellé d'origine de la ligne (pour réinitialisation)
        /// </summary>
        [DataMember]
        public string LibOrigine { get; set; }

        /// <summary>
        /// Etat de la ligne (vrai pour actif)
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary>
        /// Autorisation de l'affichage du solde de la balance
        /// </summary>
        [DataMember]
        public bool AutoriseAffichageSoldeBalance { get; set; }

        /// <summary>
        /// Mettre ou non en gras dans la fiche de contrôle
        /// </summary>
        [DataMember]
        public bool EstAfficheEnGras { get; set; }

        /// <summary>
        /// Autorise le calcul au solde de la balance ou par sélection de montants
        /// </summary>
        [DataMember]
        public bool AutoriseCalculMtTVA { get; set; }

        /// <summary>
        /// Couleur de la police dans la fiche de contrôle (exemple rouge : RGB(255,0,0)
        /// </summary>
        [DataMember]
        public string CouleurPolice { get; set; }

        /// <summary>
        /// Autorise le transfert vers la liasse pour cette ligne de déclaration - Déprécié
        /// </summary>
        [DataMember]
        public bool AutoriseTransfertLiasse { get; set; }

        /// <summary>
        /// Couleur du fond dans la fiche de contrôle (exemple rouge : RGB(255,0,0)
        /// </summary>
        [DataMember]
        public string CouleurFond { get; set; }

        /// <summary>
        /// Autorise le transfert vers la liasse pour cette ligne de déclaration, au niveau détail.
        /// </summary>
        [DataMember]
        public bool AutoriseTransfertLiasseDetail { get; set; }

        /// <summary>
        /// Code données pour tableau de bord région
        /// </summary>
        [DataMember]
        public string CodeDicoTbDetail { get; set; }

        /// <summary>
        /// Si Faux, la ligne peut être enlevée de la fiche de contrôle
        /// </summary>
        [DataMember]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Sous-division de l'information pour le tableau de bord
        /// </summary>
        [DataMember]
        public string CodeSubdivisionDicoTbDetail { get; set; }

        /// <summary>
        /// Numéro du compte détaillé pour la fiche détaillée par compte
        /// </summary>
        [DataMember]
        public string DonneeNoCompte { get; set; }

        /// <summary>
        /// Libellé du compte détaillé pour la fiche détaillée par compte
        /// </summary>
        [DataMember]
        public string DonneeLibCompte { get; set; }

        /// <summary>
        /// Montant total pour la fiche détaillée par compte
        /// </summary>
        [DataMember]
        public string DonneeMtTotalDetail { get; set; }

        /// <summary>
        /// Booléen indiquant pour la fiche détaillée si la ligne est détaillée
        /// </summary>
        [DataMember]
        public string DonneeEstLigneDetaillee { get; set; }

        /// <summary>
        /// Montant total pour la fiche globale par ligne
        /// </summary>
        [DataMember]
        public string DonneeMtTotalGlobal { get; set; }

        /// <summary>
        /// Type de montant de ligne dans les écrans de gestion des lignes de déclaration
        /// </summary>
        [DataMember]
        public CtrlTVATypeMtLigne TypeMtLigne { get; set; }

        /// <summary>
        /// Type de montant de ligne pour le compte de rapprochement
        /// </summary>
        [DataMember]
        public CtrlTVATypeMtLigne TypeMtCompteRapprochement { get; set; }

        /// <summary>
        /// Propriété sur la fiche de contrôle pour permettre ou non la saisie de détail
        /// </summary>
        [DataMember]
        public CtrlTVASaisieDetail CtrlTVASaisieDetail { get; set; }

        /// <summary>
        /// Liste des Filtres pour chaque ligne
        /// </summary>
        [DataMember]
        public List<CtrlTVAFiltreLigne> ListeCtrlTVAFiltreLigne { get; set; }

        /// <summary>
        /// Liste des Taux pour chaque ligne
        /// </summary>
        [DataMember]
        public List<CtrlTVATaux> ListeCtrlTVATaux { get; set; }
    }
}
