using System;

namespace Lanlavik.CFGIP.General.DashBoardMessage
{
    /// <summary>
    /// Contient les Guids identifiant les types d'action
    /// Faire concorder avec les Guids du script 03.ProcessusIntegMémorisées/Definition.sql
    /// (table [TA_TypeActionMessageEcranAccueil])
    /// </summary>
    public static class CstMessageEcranAccueilTypeActionId
    {
        /// <summary>
        /// Id du type d'action lié au message traitant les erreurs sur les fichiers applicatifs
        /// </summary>
        public static readonly Guid TraiterFichierApplicatifTypeActionId = new Guid("7B2DB1FF-324C-4D6C-9E45-03E47AA0136B");
    }
}
