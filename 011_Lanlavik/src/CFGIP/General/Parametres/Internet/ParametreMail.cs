using System;

using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Paramètres mail Utilisateur
    /// </summary>
    [DataContract]
    public class ParametreMail
    {
        #region UtilisateurId
        /// <summary>
        /// Identifiant de l'utilisateur associé aux paramètres
        /// </summary>
        [DataMember]
        public Guid UtilisateurId { get; set; }

        #endregion UtilisateurId

        #region ParametrageMailId
        /// <summary>
        /// Identifiant du paramétrage associé aux paramètres
        /// </summary>
        [DataMember]
        public Guid ParametrageMailId { get; set; }

        #endregion ParametrageMailId
    }
}
