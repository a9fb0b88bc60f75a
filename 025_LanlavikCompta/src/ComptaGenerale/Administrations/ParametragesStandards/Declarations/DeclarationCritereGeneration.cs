using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>
    /// Déclaration du dictionnaire des déclarations (Critère Génération)
    /// </summary>
    [DataContract]
    public class DeclarationCritereGeneration
    {
        /// <summary>
        /// Code de l'instance de déclaration
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé de l'instance de déclaration
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        [DataMember]
        public DateTime? DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        [DataMember]
        public DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Indique si c'est un ajout manuel
        /// </summary>
        [DataMember]
        public bool EstAjoutManuel { get; set; }

        /// <summary>
        /// Expression de recherche de l'instance
        /// </summary>
        [DataMember]
        public string ExpressionRechercheInstance { get; set; }

        /// <summary>
        /// Donnée booléenne, permettant de tester si on crée l'instance
        /// </summary>
        [DataMember]
        public string DonneeTestDeCreation { get; set; }

        /// <summary>
        /// Code de la donnée de la date d'échéance après affectation des paramètres
        /// </summary>
        [DataMember]
        public string DonneeDate { get; set; }

        /// <summary>
        /// Code de la donnée du montant initial après affectation des paramètres
        /// </summary>
        [DataMember]
        public string DonneeMontantInitial { get; set; }

        /// <summary>
        /// Code de la donnée de la date limite d'envoi après affectation des paramètres
        /// </summary>
        [DataMember]
        public string DonneeDateLimiteEnvoi { get; set; }

        /// <summary>
        /// Code de l'entité à créer (de type LanlaVikBD)
        /// </summary>
        [DataMember]
        public string ClasseMetierAInstancier { get; set; }

        /// <summary>
        /// Liste des données à alimenter pour l'entité qui va créer l'instance de déclaration
        /// </summary>
        [DataMember]
        public List<DeclarationCritereGenerationDonnee> ListeDonneeAAlimenter { get; set; }
    }
}
