using System;

using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Fonctions d'un interlocuteur
    /// </summary>
    [DataContract]
    public class FonctionInterlocuteur
    {
        #region Id

        /// <summary>
        /// Id de la fonction
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get; set; }

        #endregion

        #region Code

        /// <summary>
        /// Code de la fonction
        /// </summary>
        [DataMember(Name = "B")]
        [Key(KeyUsage.Candidate)]
        public string Code { get; set; }

        #endregion

        #region Libellé

        /// <summary>
        /// Libellé de la fonction
        /// </summary>
        [DataMember(Name = "C")]
        public string Libelle { get; set; }

        #endregion

        #region Visible

        /// <summary>
        /// Détermine si la fonction doit pouvoir apparaître dans les listes d'intersélection 
        /// </summary>
        [DataMember(Name = "D")]
        public bool VisibleDansLesListes { get; set; }

        #endregion

        #region Type de fonction

        /// <summary>
        /// Détermine si la fonction est une fonction à caractère Ventilatoire ou Simple
        /// </summary>
        [DataMember(Name = "E")]
        public TypeFonctionInterlocuteur TypeFonction { get; set; }

        #endregion
    }
}
