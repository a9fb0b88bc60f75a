using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers.GED
{
    /// <summary>
    /// Utilisateur ayant des droits sur un dossier client de la GED
    /// </summary>
    [DataContract]
    public class UtilisateurDossierClientGED
    {
        /// <summary>
        /// Identifiant de l'utilisateur
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'utilisateur
        /// </summary>
        [DataMember]
        public string Code { get; set; }
    }
}
