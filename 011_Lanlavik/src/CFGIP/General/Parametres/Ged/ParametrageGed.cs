using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Ged
{
    /// <summary>
    /// Paramètrage lié à la GED
    /// </summary>
    [DataContract]
    public class ParametrageGed
    {
        #region Emplacement du fichier exécutable de la GED Lanlavik
        
        /// <summary>
        /// Emplacement du fichier exécutable de la GED Lanlavik
        /// </summary>
        [DataMember(Name ="A")]
        public string CheminExecutable { get; set; }

        #endregion Emplacement du fichier exécutable de la GED Lanlavik

        #region Nom de la base déclarée dans la GED
        /// <summary>
        /// Nom de la base déclare dans la ged
        /// </summary>
        [DataMember(Name = "B")]
        public string NomBase { get; set; }

        #endregion Nom de la base déclarée dans la GED

        #region AutorisationMiseAJourGED

        /// <summary>
        /// Indique si l'utilisateur a le droit d'envoyer un document en GED
        /// </summary>
        [DataMember(Name = "C")]
        public bool AutoriseMajGED { get; set; }

        #endregion AutorisationMiseAJourGED
    }
}
