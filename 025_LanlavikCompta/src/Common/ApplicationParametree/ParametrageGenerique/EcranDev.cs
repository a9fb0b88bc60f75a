using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// écran de paramétrage pour un type de fonction dans les formules utilisateurs : fonction de date, d'arrondi ou statistiques (total ou pourcentage) 
    /// </summary>
    [Serializable]
    [DataContract]
    public class EcranDev : Ecran
    {
        #region les propriétés persistées

        /// <summary>
        /// l'assembly contenant le fichier de ressources pour ce type de fonction
        /// </summary>
        [DataMember]
        public string Assembly { get; set; }

        /// <summary>
        /// le nom de l' App.resx se trouvant dans l'assembly => permet de retrouver le nom réel de la resource
        /// </summary>
        [DataMember]
        public string NomForm { get; set; }
        #endregion
    }
}
