namespace Lanlavik.CFGIP.Common.MigrationBase
{
    using Lanlavik.Data;

    /// <summary>
    /// Interface du moulinet de paramétrage des rapports de suivi par email.
    /// </summary>
    public interface IMoulineParametrageEnvoiMail
    {
        /// <summary>
        /// Moulinet pour paramétrage général d'envoi des rapports pas mail.
        /// </summary>
        /// <returns>Resultat de l'opération</returns>
        BusinessResult MoulineParametrageGeneral();
    }
}
