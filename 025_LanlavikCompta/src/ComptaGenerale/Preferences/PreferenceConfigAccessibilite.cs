using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Classe décrivant la configuration de l'accessibilité du paramètre
    /// </summary>
    [DataContract]
    public class PreferenceConfigAccessibilite
    {
        /// <summary>
        /// Valeurs des paramètres imposées par par les valeurs du paramètres 
        /// </summary>
        /// <remarks>
        /// Ex : Pour un paramètre dont la valeur active le compte professionnel et imposées des valeurs sur des paramètres
        /// afin que le calcul IK soit correct
        /// </remarks>        
        public Dictionary<Object, Object> ValeursImposees { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur du paramètre ciblé lors de l'activation
        /// </summary>
        [DataMember(Name = "A")]
        public Object ValeurActivation { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur du paramètre ciblé lors de la désactivation
        /// </summary>
        [DataMember(Name = "B")]
        public Object ValeurDesactivation { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur par défaut du paramètre ciblé lorsqu'il n'est pas actif
        /// </summary>
        [DataMember(Name = "C")]
        public Object ValeurParDefautSiNonActif { get; set; }

        /// <summary>
        /// Obtient ou définit un indicateur de validité lors de la désactivation
        /// </summary>
        [DataMember(Name = "D")]
        public Boolean EstValeurDesactivationNullValide { get; set; }

        /// <summary>
        /// Obtient ou définit un indicateur de validité lors de l'activation
        /// </summary>
        [DataMember(Name = "E")]
        public Boolean EstValeurActivationNullValide { get; set; }
    }
}
