using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Paramètres d'entrée de l'initialisation du dossier
    /// </summary>
    [DataContract]
    public class ParamInitialisationDossier
    {
        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du dossier
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Mot de passe
        /// </summary>
        [DataMember]
        public string Mdp { get; set; }

        /// <summary>
        /// Identifiant du type d'entreprise
        /// </summary>
        [DataMember]
        public TypeDossier? TypeDossierId { get; set; }

        /// <summary>
        /// Identifiant catégorie revenu
        /// </summary>
        [DataMember]
        public string CategorieRevenuId { get; set; }

        /// <summary>
        /// Indique si le dossier est un dossier étalon
        /// </summary>
        [DataMember]
        public bool EstDossierEtalon { get; set; }

        /// <summary>
        /// Date de début du premier exercice à créer
        /// </summary>
        [DataMember]
        public DateTime? DateDebutExo1 { get; set; }

        /// <summary>
        /// Date de fin du premier exercice à créer
        /// </summary>
        [DataMember]
        public DateTime? DateFinExo1 { get; set; }

        /// <summary>
        /// Date de début du deuxième exercice à créer
        /// </summary>
        [DataMember]
        public DateTime? DateDebutExo2 { get; set; }

        /// <summary>
        /// Date de fin du deuxième exercice à créer
        /// </summary>
        [DataMember]
        public DateTime? DateFinExo2 { get; set; }

        /// <summary>
        /// Code du dossier base d'où importer le dossier
        /// </summary>
        [DataMember]
        public string CodeDossierBase { get; set; }

        /// <summary>
        /// Code du dossier à partir duquel s'initialiser
        /// </summary>
        [DataMember]
        public string CodeModele { get; set; }

        /// <summary>
        /// Indique si deuxième exercice à créer
        /// </summary>
        [DataMember]
        public bool EstACreerExo2 { get; set; }

        /// <summary>
        /// Date où faire l'initialisation. 
        /// 
        /// Pour savoir quel sommaire appeler dans le cas de l'importation de dossier créé depuis la GC desktop.
        /// Essentiellement pour les AN de GC web fait depuis GC desktop (cette logique n'est manifestement 
        /// active qu'avec les clôtures faite depuis PFD online en V10, qui ont été supprimés)
        /// 
        /// </summary>
        [DataMember]
        public DateTime? DateInitialisation { get; set; }

        /// <summary>
        /// Code de l'exercice pour lequel doit se placer l'utilisateur après imports 
        /// si PFD online marqué en anomalie (pour gérer les codes des comptes exercices différents
        /// entre le serveur et le client)
        /// </summary>
        [DataMember]
        public int? CodeExercice1 { get; set; }

        /// <summary>
        /// Identifiant du rapport de traitement dans le cas des intégrations batchs (à laisser nullable)
        /// </summary>
        [DataMember]
        public Guid? RapportTraitementId { get; set; }

        /// <summary>
        /// Indique de faire une iniatilisation minimaliste pour gérer la migration du dossier par GC
        /// </summary>
        [DataMember]
        public bool? EstInitialisationMinimaliste { get; set; }
    }
}
