namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;

    #endregion

    /// <summary>
    /// Définit la structure d'une DonneeDefinition recherchée dans le catalogue de données.
    /// </summary>
    public class DonneeDefinitionRecherchee
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DonneeDefinitionRecherchee"/>.
        /// </summary>
        public DonneeDefinitionRecherchee()
        {
        }

        #region Propriétés

        #region Id

        /// <summary>
        /// Obtient ou défini l'Id de la DonneeDefinition.
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        #endregion

        #region PerimetreId

        /// <summary>
        /// Obtient ou défini l'Id de périmetre auquel est rattachée la DonneeDefinition.
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        #endregion

        #region Code

        /// <summary>
        /// Obtient ou défini le code de la DonneeDefinition.
        /// </summary>
        [DataMember]
        public string CodeMetier { get; set; }

        #endregion

        #region Libelle

        /// <summary>
        /// Obtient ou défini le libelle de la DonneeDefinition.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        #endregion Propriétés

        #region VersionId

        /// <summary>
        /// Obtient ou défini l'identifiant de version de la donnée.
        /// </summary>
        [DataMember]
        public Guid VersionId { get; set; }

        #endregion Propriétés

        #region EstCalculee

        /// <summary>
        /// Obtient ou défini l'indicateur de donnée calculée.
        /// </summary>
        [DataMember]
        public bool EstCalculee { get; set; }

        #endregion Propriétés

        #region ListeDonneeCalculeeParametrage

        /// <summary>
        /// Obtient ou définit la liste des paramétrages de donnée calculée.
        /// </summary>
        [DataMember]
        public List<DonneeRechercheeParametrage> ListeDonneeCalculeeParametrage { get; set; }

        #endregion

        #region ListeDonneeParametrageDossier

        /// <summary>
        /// Obtient ou définit la liste des paramétrages de donnée spécifique à dossier.
        /// </summary>
        [DataMember]
        public List<DonneeRechercheeParametrage> ListeDonneeParametrageDossier { get; set; }

        #endregion

        #region ListeDonneeSaisieParametrage

        /// <summary>
        /// Obtient ou définit la liste des paramétrages de saisies sur les comptes.
        /// </summary>
        [DataMember]
        public List<DonneeRechercheeParametrage> ListeDonneeSaisieParametrage { get; set; }

        #endregion

        #region Niveau

        /// <summary>
        /// Obtient ou définit le niveau de hiérarchie de la donnée recherchée
        /// </summary>
        [DataMember]
        public int Niveau { get; set; }
        #endregion
        #region TypeDateApplication
        /// <summary>
        /// Obtient ou definit le type de date de la base du logiciel ou le la base receptrice du dossier maitre
        /// </summary>
        [DataMember]
        public EnumTypeDateApplication TypeDateApplication { get; set; }
        #endregion

        #endregion
    }

    #region DonneeRechercheeParametrage

    /// <summary>
    /// Définit la structure d'un paramétrage de la donnée recherchée.
    /// </summary>
    [DataContract]
    public class DonneeRechercheeParametrage:IDateApplication
    {
        #region Propriétés

        #region Id

        /// <summary>
        /// Obtient ou défini l'Id du paramétrage de la donnée recherchée.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        #endregion

        #region PerimetreId

        /// <summary>
        /// Obtient ou défini l'Id de périmetre auquel est rattachée la donnée.
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        #endregion

        #region DonneeDefinitionId

        /// <summary>
        /// Obtient ou défini l'Id de la DonneeDefinition.
        /// </summary>
        [DataMember]
        public Guid DonneeDefinitionId { get; set; }

        #endregion

        #region DateDebutApplication

        /// <summary>
        /// Obtient ou défini la date de début d'application du paramétrage.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutApplication { get; set; }

        #endregion DateDebutApplication

        #region EstPlanComptableAgricole

        /// <summary>
        /// Obtient ou définit si le paramétrage est lié au plan comptable agricole ou non.
        /// </summary>
        [DataMember]
        public bool EstPlanComptableAgricole { get; set; }


        #endregion

        #region ControleSaisie

        /// <summary>
        /// Obtient ou définit le contrôle de saisie.
        /// </summary>
        [DataMember]
        public ControleSaisie ControleSaisie { get; set; }
        #endregion

        #region DonneeFormule

        /// <summary>
        /// Obtient ou définit la formule.
        /// </summary>
        [DataMember]
        public DonneeFormule DonneeFormule { get; set; }
        #endregion
        #endregion

    }
    #endregion
}
