using System;

namespace Lanlavik.CFGIP.General.DashBoardMessages
{
    /// <summary>
    /// Home screen message state for a user; not a data contract.
    /// </summary>
    public class MessageEcranAccueil
    {
        #region Id
        /// <summary>
        /// Identifiant du message
        /// </summary>
        public Guid Id { get; set; }
        #endregion Id

        #region DateLecture
        /// <summary>
        /// Date de lecture du message, indique si le message a été lu
        /// </summary>
        public DateTime? DateLecture { get; set; }
        #endregion DateLecture

        #region DateSuppression
        /// <summary>
        /// Date suppression du message 
        /// </summary>
        public DateTime? DateSuppression { get; set; }
        #endregion DataSuppression
    }
}
