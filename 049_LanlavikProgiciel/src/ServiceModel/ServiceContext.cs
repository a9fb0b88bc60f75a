namespace Lanlavik.Progiciel.ServiceModel
{
    using System;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Description;

    /// <summary>
    /// Contexte d'exécution d'une opération côté service : celui du client qui l'a appelée, ou celui que l'opération
    /// reçoit en paramètre (<see cref="ContextBase.CopyFromExternalContext"/>).
    /// </summary>
    public class ServiceContext : ContextBase
    {
        [ThreadStatic]
        private static ServiceContext _current;

        /// <summary>
        /// Contexte de l'opération en cours sur le thread courant
        /// </summary>
        public static ServiceContext Current
        {
            get { return _current ?? (_current = new ServiceContext()); }
        }

        /// <summary>
        /// Application appelante, d'après le radical transmis par son contexte ; <see cref="Progiciel.RadicalApplication.None"/>
        /// quand le radical est absent ou ne désigne aucune application connue
        /// </summary>
        public RadicalApplication RadicalApplication
        {
            get
            {
                RadicalApplication application;
                string radical = RadicalApplicationName;
                return !string.IsNullOrEmpty(radical) && Enum.TryParse(radical, true, out application) && Enum.IsDefined(typeof(RadicalApplication), application)
                    ? application
                    : RadicalApplication.None;
            }
        }

        /// <summary>
        /// Renseigne ce contexte à partir d'un contexte externe, le radical de l'application appelante compris
        /// </summary>
        /// <param name="externalContext">Contexte externe reçu</param>
        public override void CopyFromExternalContext(ExternalContextBase externalContext)
        {
            base.CopyFromExternalContext(externalContext);
            ExternalContextV1 contexteV1 = externalContext as ExternalContextV1;
            if (contexteV1 != null)
            {
                RadicalApplicationName = contexteV1.RadicalApplication;
            }
        }

        /// <summary>
        /// Ouvre le contexte d'une opération, copié du contexte de l'appelant
        /// </summary>
        /// <param name="callerContext">Contexte de l'appelant, null pour un contexte vide</param>
        /// <returns>Contexte ouvert avant celui-ci, à rendre à <see cref="EndCall"/></returns>
        internal static ServiceContext BeginCall(ContextBase callerContext)
        {
            ServiceContext precedent = _current;
            _current = new ServiceContext();
            if (callerContext != null)
            {
                _current.CopyFrom(callerContext);
            }
            return precedent;
        }

        /// <summary>
        /// Referme le contexte d'une opération
        /// </summary>
        /// <param name="previousContext">Contexte renvoyé par <see cref="BeginCall"/></param>
        internal static void EndCall(ServiceContext previousContext)
        {
            _current = previousContext;
        }
    }
}
