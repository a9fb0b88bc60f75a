namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;

    #endregion

    #region EcranTravailParametre

    /// <summary>
    /// Définit la structure d'un EcranTravailParametre dans le système.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EcranTravailParametre
    {
        #region Propriétés

        #region Id

        /// <summary>
        /// Obtient ou défini l'Id du parametre .
        /// </summary>
        [DataMember]
        public System.Guid Id { get; set; }

        #endregion

        #region RegleVisa

        /// <summary>
        /// Obtient ou défini les regles pour le visa du parametre.
        /// </summary>
        [DataMember]
        public RegleVisa RegleVisa { get; set; }

        #endregion

        #region ReglePertinence

        /// <summary>
        /// Obtient ou défini la regle pour la pertinence.
        /// </summary>
        [DataMember]
        public Regle ReglePertinence { get; set; }

        #endregion

        #region Titre

        /// <summary>
        /// Obtient ou défini le titre l'écran de travail
        /// </summary>
        [DataMember]
        public String Titre { get; set; }

        #endregion

        #region CritereSelectionInstance

        /// <summary>
        /// Obtient ou défini le critère de sélection pour charger l'instance maître.
        /// </summary>
        [DataMember]
        public Regle CritereSelectionInstance { get; set; }

        #endregion

        #region ClasseMetierMaitreId

        /// <summary>
        /// Obtient ou définit l'identifiant de l'entité maître.
        /// </summary>
        [DataMember]
        public Guid ClasseMetierMaitreId { get; set; }

        #endregion

        #region NombrePeriodesAnterieuresPresentees

        /// <summary>
        /// Obtient ou défini le nombre de périodes antérieurs à présenter pour les données dépendantes de paramétrages ou de périodes.
        /// </summary>
        [DataMember]
        public int? NombrePeriodesAnterieuresPresentees { get; set; }

        #endregion

        #region DescriptionXML

        /// <summary>
        /// Obtient ou défini le parametrage de l'entonnoir sous forme XML
        /// </summary>
        [DataMember]
        public String DescriptionXML { get; set; }

        #endregion

        #region TypeModule

        /// <summary>
        /// Obtient ou définit le type de module
        /// </summary>
        [DataMember]
        public EnumTypeModuleEcranTravail TypeModule { get; set; }

        #endregion Propriétés

        #endregion
    }

    #endregion
}
