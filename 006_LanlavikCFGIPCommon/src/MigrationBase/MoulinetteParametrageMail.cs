using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Moulinette du parametrage envoi mail
    /// </summary>
    public class MoulinetteParametrageMail : MoulinetteParametrageMailBase
    {
        /// <summary>
        /// Never checked for null; a null context fails on the first call to
        /// MoulineParametrageGeneral.
        /// </summary>
        private IObjectProvider _contexte;

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="notifiable">objet notifiable pour affichage sur la console/vue</param>
        /// <param name="contexte">contexte service</param>
        public MoulinetteParametrageMail(NotifiableMigrationBdd notifiable, IObjectProvider contexte)
        {
            _contexte = contexte;
            Notifiable = notifiable;

        }
        #endregion

        #region Méthodes abstraites
        ///<summary>
        /// Moulinette pour appeler le parametrage général metier
        /// </summary>
        protected override BusinessResult MoulineParametrageGeneral()
        {
            // The mail service is resolved from the context on each call.
            return _contexte.InstanceFor(ParametrageEnvoiMailDataProviderHelper.ParametrageEnvoiMailDataProviderHelperDescription)
                .MoulineParametrageGeneral();
        }
        #endregion
    }
}
