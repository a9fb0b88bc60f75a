namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;

    #endregion

    #region NupleAffichage

    /// <summary>
    /// Définit la structure d'un NupleAffichage dans le système.
    /// </summary>
    [DataContract]
    public class NupleAffichage
    {
        #region Propriétés

        #region Id

        /// <summary>
        /// Obtient ou défini l'Id du NupleAffichage.
        /// </summary>
        [Key]
        [DataMember]
        public System.Guid Id { get; set; }

        #endregion

        #region PerimetreId

        /// <summary>
        /// Obtient ou défini l'Id de périmetre auquel est rattachée la ClasseMetier.
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        #endregion

        #region ClasseMetierId
        /// <summary>
        /// Obtient ou defini l'Id de la ClasseMetier (le maître) 
        /// </summary>
        [DataMember]
        public System.Guid? ClasseMetierId { get; set; }
        #endregion

        #region NupleId
        /// <summary>
        /// Nullable like ClasseMetierId, so a display may be bound to neither.
        /// </summary>
        [DataMember]
        public System.Guid? NupleId { get; set; }
        #endregion

        #region ListeNupleAffichageDonneeDefinition

        /// <summary>
        /// Obtient ou définit la liste des NupleAffichageDonneeDefinition
        /// </summary>
        [DataMember]
        public List<NupleAffichageDonneeDefinition> ListeNupleAffichageDonneeDefinition { get; set; }

        #endregion

        #region ListeNupleAffichageTri

        /// <summary>
        /// Obtient ou définit la liste des NupleAffichageTri
        /// </summary>
        [DataMember]
        public List<NupleAffichageTri> ListeNupleAffichageTri { get; set; }

        #endregion

        #region FormuleAffichage

        /// <summary>
        /// Obtient ou défini la formule pour l'affichage conditionnel
        /// </summary>
        [DataMember]
        public DonneeFormule FormuleAffichage { get; set; }

        #endregion

        #region EstDefaut
        /// <summary>
        /// Obtient ou définit si l'élément est par défaut 
        /// </summary>
        [DataMember]
        public Boolean EstDefaut { get; set; }
        #endregion

        #region CodeAffichage
        /// <summary>
        /// Obtient ou définit le code pour l'affichage
        /// </summary>
        [DataMember]
        public String CodeAffichage { get; set; }
        #endregion


        #endregion Propriétés
    }

    #endregion

    #region NupleAffichageDonneeDefinition
    /// <summary>
    /// Définit la structure d'une NupleAffichageDonneeDefinition dans le système.
    /// </summary>
    [DataContract]
    public class NupleAffichageDonneeDefinition
    {
        #region Propriétés

        /// <summary>
        /// Link between a tuple display and a data definition; Ordre gives the column position.
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public Guid NupleAffichageId { get; set; }

        [DataMember]
        public Guid DonneeDefinitionId { get; set; }

        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Display order of this data definition within its tuple display.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur qui indique si la donnée est affichée dans l'entonnoir RAPIDA
        /// </summary>
        [DataMember]
        public Boolean EstAfficheEnroule { get; set; }
        #endregion
    }
    #endregion

}
