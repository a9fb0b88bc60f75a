using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop;

[assembly: ContractNamespace(Constantes.CompteDossierInteropNamespace, ClrNamespace = "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop")]

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop
{
    /// <summary>
    /// DataMember Order fixes the serialized element order, so members must keep their Order values
    /// for both ends of the contract to agree. New members go after Order 15 rather than
    /// renumbering existing ones. The dates and Exo2Renseigne travel even when
    /// InitialisationComptaSeule is false, carrying DateTime.MinValue when unset.
    /// </summary>
    [DataContract(Namespace = Constantes.CompteDossierInteropNamespace)]
    public class ParamInitialisationDossierInterop
    {
        /// <summary>
        /// Nom de la société de base du Tenant
        /// </summary>
        [DataMember(Order = 0)]
        public String SocieteBase { get; set; }

        /// <summary>
        /// Nom de la société
        /// </summary>
        [DataMember(Order = 1)]
        public String Societe { get; set; }

        /// <summary>
        /// Mot de passe de l'utilisateur par défaut du dossier, si première entreprise
        /// </summary>
        [DataMember(Order = 2)]
        public String Mdp { get; set; }

        /// <summary>
        /// Raison sociale du collaborateur par défaut du dossier, qui est aussi le nouveau profil Administrateurs LANLAVIK créé automatiquement.
        /// </summary>
        [DataMember(Order = 3)]
        public String Libelle { get; set; }

        /// <summary>
        /// Code ISO du pays retenu par défaut pour le nouveau dossier.
        /// </summary>
        [DataMember(Order = 4)]
        public String CodePays { get; set; }

        /// <summary>
        /// Indique si le dossier ne doit contenir que la comptabilité (User Stories 8153 et 8160).
        /// </summary>
        [DataMember(Order = 5)]
        public Boolean InitialisationComptaSeule { get; set; }

        /// <summary>
        /// Date de début de l'exercice 1 pour la comptabilité du dossier (ne sert que si InitialisationComptaSeule=true)
        /// </summary>
        [DataMember(Order = 6)]
        public DateTime DtDebExo1 { get; set; }

        /// <summary>
        /// Date de fin de l'exercice 1 pour la comptabilité du dossier (ne sert que si InitialisationComptaSeule=true)
        /// </summary>
        [DataMember(Order = 7)]
        public DateTime DtFinExo1 { get; set; }

        /// <summary>
        /// Date de début de l'exercice 2 pour la comptabilité du dossier (ne sert que si InitialisationComptaSeule=true)
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime DtDebExo2 { get; set; }

        /// <summary>
        /// Date de fin de l'exercice 2 pour la comptabilité du dossier (ne sert que si InitialisationComptaSeule=true)
        /// </summary>
        [DataMember(Order = 9)]
        public DateTime DtFinExo2 { get; set; }

        /// <summary>
        /// Exercice 2 renseigné de la comptabilité du dossier (ou seulement exercice 1). (ne sert que si InitialisationComptaSeule=true)
        /// </summary>
        [DataMember(Order = 10)]
        public Boolean Exo2Renseigne { get; set; }

        /// <summary>
        /// Chemin du dossier de référence (ou à copier) dont il faut copier le paramétrage commun dans le nouveau dossier. Vaut vide si aucun dossier de référence
        /// </summary>
        [DataMember(Order = 11)]
        public String PathBaseCommune { get; set; }

        /// <summary>
        /// Identifiant du domaine alimenté par le nouveau dossier.
        /// </summary>
        [DataMember(Order = 12)]
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Code du collaborateur.
        /// </summary>
        [DataMember(Order = 13)]
        public String CodeColla { get; set; }

        /// <summary>
        /// Est ce que on supprime le dossier?
        /// </summary>
        [DataMember(Order = 14)] 
        public Boolean SuppressionDossier { get; set; }

        /// <summary>
        /// Indique si le dossier est un dossier étalon.
        /// </summary>
        [DataMember(Order = 15)]
        public Boolean EstDossierEtalon { get; set; }
    }
}
