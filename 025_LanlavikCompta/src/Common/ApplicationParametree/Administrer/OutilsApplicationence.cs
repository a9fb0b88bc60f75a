/*
 * Serializable data contracts for the stored values and the line layout of nuple instances, plus
 * the link between a data definition and a nuple, which is documented below. The types have no
 * logic of their own. They are tied together only through plain Guid properties such as
 * InstanceNupleId and LigneInstanceNupleId, so any consistency between records depends on the code
 * that fills them. PreferenceAffichageCategorie stands apart and holds per-user display options.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region

    using System.Runtime.Serialization;

    #endregion

    #region DonneeValeurInstanceNuple

    /// <summary>
    /// One value of a data definition on a line of a nuple instance. It has one nullable slot for
    /// each kind of value (bool, date, number, text) next to TypeDonneeDefinition. Nothing in the
    /// type links the two, so readers must choose the slot that matches the type themselves.
    /// </summary>
    [DataContract]
    public class DonneeValeurInstanceNuple
    {
        #region Propriétés

        [DataMember]
        public System.Guid DonneeDefinitionId { get; set; }

        [DataMember]
        public System.Guid DonneeValeurId { get; set; }

        [DataMember]
        public System.Guid InstanceNupleId { get; set; }

        [DataMember]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee TypeDonneeDefinition { get; set; }

        [DataMember]
        public bool? ValeurBool { get; set; }

        [DataMember]
        public System.DateTime? ValeurDate { get; set; }

        /// <summary>
        /// Numbers are held as a double, a binary floating-point type, and not as a decimal.
        /// </summary>
        [DataMember]
        public double? ValeurDecimal { get; set; }

        [DataMember]
        public string ValeurString { get; set; }

        /// <summary>
        /// Has the same name as OrdreValeurNuple.LigneInstanceNupleId. Both are plain Guids, and no
        /// relation between them is enforced here.
        /// </summary>
        [DataMember]
        public System.Guid LigneInstanceNupleId { get; set; }

        [DataMember]
        public System.Guid LigneId { get; set; }
        #endregion
    }

    #endregion

    #region NupleDonneeDefinition

    /// <summary>
    /// Objet de transport correspondant à l'association d'une donnée définition et d'un nuple
    /// transportant en plus de la donnée l'ordre d'affichage de la donnée pour le nuple.
    /// </summary>
    [DataContract]
    public class NupleDonneeDefinition
    {
        #region Propriétés

        #region DonneeDefinitionId

        /// <summary>
        /// Obtient ou définit l'identifiant de la donnée définition.
        /// </summary>
        [DataMember]
        public System.Guid DonneeDefinitionId { get; set; }

        #endregion

        #region NupleId

        /// <summary>
        /// Obtient ou définit l'identifiant du nuple.
        /// </summary>
        [DataMember]
        public System.Guid NupleId { get; set; }

        #endregion

        #region OrdreColonne

        /// <summary>
        /// Obtient ou définit l'ordre de la colonne lié à la donnée.
        /// </summary>
        [DataMember]
        public int OrdreColonne { get; set; }

        #endregion

        #region PerimetreId

        /// <summary>
        /// Obtient ou définit l'identifiant du périmètre auquel appartient la donnée.
        /// </summary>
        [DataMember]
        public System.Guid PerimetreId { get; set; }

        #endregion

        #endregion
    }

    #endregion

    #region LigneInstanceNuple

    /// <summary>
    /// One line of a nuple instance, with two flags: whether the line is visible and whether it has
    /// been delivered.
    /// </summary>
    [DataContract]
    public class LigneInstanceNuple
    {
        #region Propriétés

        #region Id

        [DataMember]
        public System.Guid Id { get; set; }

        #endregion

        [DataMember]
        public System.Guid InstanceNupleId { get; set; }

        #region LigneId

        [DataMember]
        public System.Guid LigneId { get; set; }

        #endregion

        #region EstLigneVisible

        /// <summary>
        /// If the member is missing from incoming data, it stays false. Data contract
        /// deserialization leaves unset members at their default value.
        /// </summary>
        [DataMember]
        public bool EstLigneVisible { get; set; }

        #endregion
        [DataMember]
        public bool EstLivree { get; set; }

        #endregion
    }

    #endregion

    #region OrdreValeurNuple

    /// <summary>
    /// Position of a line of a nuple instance. OrdreLigne is a plain int with no range or
    /// uniqueness check here, so duplicate positions or gaps can occur unless callers prevent them.
    /// </summary>
    [DataContract]
    public class OrdreValeurNuple
    {
        #region Propriétés

        #region Id

        [DataMember]
        public System.Guid Id { get; set; }

        #endregion

        #region OrdreLigne

        [DataMember]
        public int OrdreLigne { get; set; }

        #endregion

        #region PerimetreId

        [DataMember]
        public System.Guid PerimetreId { get; set; }

        #endregion

        #region LigneInstanceNupleId

        [DataMember]
        public System.Guid LigneInstanceNupleId { get; set; }

        #endregion

        #endregion
    }

    #endregion

    #region PreferenceAffichageCategorie

    /// <summary>
    /// Per-user option for showing categories within a selected scope.
    /// </summary>
    [DataContract]
    public class PreferenceAffichageCategorie
    {
        #region Propriétés

        #region UtilisateurId

        /// <summary>
        /// A string, whereas most identifiers in this namespace are Guids.
        /// </summary>
        [DataMember]
        public string UtilisateurId { get; set; }

        #endregion

        #region PerimetreSelectionneId

        /// <summary>
        /// Nullable, so a missing value can be told apart from Guid.Empty.
        /// </summary>
        [DataMember]
        public System.Guid? PerimetreSelectionneId { get; set; }

        #endregion

        #region AffichageCategorieVide

        /// <summary>
        /// Nullable, so null can be told apart from an explicit false.
        /// </summary>
        [DataMember]
        public bool? AffichageCategorieVide { get; set; }

        #endregion

        #endregion
    }

    #endregion
}
