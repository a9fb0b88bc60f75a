namespace Lanlavik.CFGIP.General.Sms
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Implémentation du service WCF de gestion du paramétrage des SMS.
    /// </summary>
    public class ParametrageSmsService : ServiceBase, IParametrageSmsService
    {
        #region IParametrageSmsService Membres

        /// <summary>
        /// Enregistre les paramètres de l'interface des SMS.
        /// </summary>
        /// <param name="parametres">La valeur des paramètres.</param>
        /// <returns>Vrai, si l'enregistrement c'est bien passé.</returns>
        public BusinessResult EnregistreParametresSms(ParametersIP parametres)
        {
            return ParametrageSmsDalSql.EnregistreParametresSms(parametres);
        }

        /// <summary>
        /// Récupère les paramètres de l'interface des SMS.
        /// </summary>
        /// <returns>Les paramètres de l'interface des SMS.</returns>
        public BusinessResult<ParametersIP> LireParametresSms()
        {
            return ParametrageSmsDalSql.LireParametresSms();
        }
        #endregion
    }
}
