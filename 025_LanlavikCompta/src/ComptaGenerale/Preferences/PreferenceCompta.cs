using System;
using System.Runtime.Serialization;

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Classe qui contient les préférences d'un dossier maître ou d'un dossier normal.
    /// </summary>
    [DataContract]
    public class PreferenceCompta<TPreferenceEnum> where TPreferenceEnum : struct
    {
        /// <summary>
        /// Obtient ou définit l'aide de cette préférence.
        /// </summary>
        [DataMember]
        public String Aide { get; set; }

        /// <summary>
        /// Id du PreferenceCompta
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit l'id de la rubrique.
        /// </summary>
        [DataMember]
        public Guid IdRubrique { get; set; }

        /// <summary>
        /// Obtient l'identifiant de la préférence (anciennement ID sur la table PREFERENCES)
        /// </summary>
        [DataMember]
        public TPreferenceEnum EnumIdentifiant { get; set; }

        /// <summary>
        /// Obtient ou définit le numero d'ordre de cette préférence.
        /// </summary>
        [DataMember]
        public Int32 NumeroOrdre { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de cette préférence.
        /// </summary>
        [DataMember]
        public String Libelle { get; set; }

        /// <summary>
        /// Obtient ou définit si cette préférence possède une préférence parente.
        /// </summary>
        [DataMember]
        public Guid? PreferenceParente { get; set; }

        /// <summary>
        /// Obtient ou définit le type de donnee de cette préférence.
        /// </summary>
        [DataMember]
        public TypeDonneePreference TypeDonnee { get; set; }


        /// <summary>
        /// Obtient ou définit la configuration de l'accessibilité de la préférence
        /// </summary>
        /// <remarks>
        /// Sur une valeur de préférence :
        ///     - Prend la valeur Activation ou Désactivation qui détermine son accessibilité
        /// </remarks>
        [DataMember]
        public PreferenceConfigAccessibilite ConfigAccessibilite { get; set; }

        /// <summary>
        /// Obtient ou définit le rangement du regroupement dans la page de préférences (titre dans le panel)
        /// </summary>
        [DataMember]
        public string Regroupement { get; set; }

        /// <summary>
        /// Obtient ou définit l'info bulle de la préférence
        /// </summary>
        [DataMember]
        public string InfoBulle { get; set; }

        #region Valeur doit être le dernier
        /// <summary>
        /// Obtient ou définit la valeur par défaut au niveau Esclave de cette préférence.
        /// </summary>
        [DataMember]
        public PreferenceComptaValeur ValeurEsclave { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur par défaut au niveau Maitre de cette préférence.
        /// </summary>
        [DataMember]
        public PreferenceComptaValeurObligatoire ValeurMaitre { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur par défaut au niveau Standard de cette préférence.
        /// </summary>
        [DataMember]
        public PreferenceComptaValeurObligatoire ValeurStandard { get; set; }
        #endregion
    }
}
