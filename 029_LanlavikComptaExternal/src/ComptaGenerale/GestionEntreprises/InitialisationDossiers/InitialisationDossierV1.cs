using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    /// <summary>
    /// Paramètres d'initialisation d'un dossier.
    /// </summary>
    [DataContract]
    public class InitialisationDossierV1
    {
        /// <summary>
        /// Code du dossier.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du dossier.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Mot de passe du dossier.
        /// </summary>
        [DataMember]
        public string Mdp { get; set; }

        /// <summary>
        /// Type du dossier.
        /// </summary>
        [DataMember]
        public TypeDossierV1 TypeDossierId { get; set; }

        /// <summary>
        /// Catégorie de revenu.
        /// </summary>
        [DataMember]
        public string CategorieRevenuId { get; set; }

        /// <summary>
        /// Code du dossier de base.
        /// </summary>
        [DataMember]
        public string CodeDossierBase { get; set; }

        /// <summary>
        /// Date de début du premier exercice.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutExo1 { get; set; }

        /// <summary>
        /// Date de fin du premier exercice.
        /// </summary>
        [DataMember]
        public DateTime? DateFinExo1 { get; set; }

        /// <summary>
        /// Date de début du second exercice.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutExo2 { get; set; }

        /// <summary>
        /// Date de fin du second exercice.
        /// </summary>
        [DataMember]
        public DateTime? DateFinExo2 { get; set; }

        /// <summary>
        /// Le second exercice est-il à créer.
        /// </summary>
        [DataMember]
        public bool EstACreerExo2 { get; set; }

        /// <summary>
        /// Date d'initialisation.
        /// </summary>
        [DataMember]
        public DateTime? DateInitialisation { get; set; }

        /// <summary>
        /// Code du premier exercice.
        /// </summary>
        [DataMember]
        public int? CodeExercice1 { get; set; }

        /// <summary>
        /// Code de la forme juridique de l'entreprise.
        /// </summary>
        [DataMember]
        public string CodeFormeJuridique { get; set; }

        /// <summary>
        /// Siren de l'entreprise.
        /// </summary>
        [DataMember]
        public string Siren { get; set; }

        /// <summary>
        /// Pays de l'entreprise.
        /// </summary>
        [DataMember]
        public string Pays { get; set; }

        /// <summary>
        /// Application à l'origine de l'initialisation.
        /// </summary>
        [DataMember]
        public Application Application { get; set; }
    }
}
