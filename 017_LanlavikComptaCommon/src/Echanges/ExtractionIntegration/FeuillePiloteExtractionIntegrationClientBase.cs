namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Feuille pour le piloteur de l'intégration.
    /// </summary>
    /// <typeparam name="TContext">Type de contexte.</typeparam>
    /// <typeparam name="TSource">Type Source du contexte.</typeparam>
    /// <typeparam name="TDestination">Type destination du contexte.</typeparam>
    /// <typeparam name="TDefinition">Type associé à la définition du traitement.</typeparam>
    /// <typeparam name="TNotification">Le type de notification.</typeparam>
    public abstract class FeuillePiloteExtractionIntegrationClientBase<TContext, TSource, TDestination, TDefinition, TNotification> :
        Lanlavik.CFGIP.Common.Executable.FeuilleExecutableClientBase<TNotification>

        where TContext : Lanlavik.Data.Transfer.DataTransferContextBase<TSource, TDestination,  TDefinition>
        where TSource : Lanlavik.Data.Transfer.IVersionProvider
        where TDestination : Lanlavik.Data.Transfer.IVersionProvider
        where TDefinition : class
        where TNotification : Lanlavik.Data.Transfer.DataTransferNotificationBase, new()
    {

        #region Proporites

        /// <summary>
        /// Permet d'obetnir la méthode appelée pour l'intégration.
        /// </summary>
        /// <returns>La méthode à appelé.</returns>
        protected abstract System.Func<TContext, System.Guid, object> ObtenirMethodeTraitement();
        /// <summary>
        /// Permet de retourner le paramètre retourné par <see cref="ObtenirMethodeTraitement"/>.
        /// </summary>
        public object ParametreRetour { get; protected set; }

        /// <summary>
        /// Le contexte.
        /// </summary>
        protected TContext Contexte { get; set; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur avec valeur par défaut pour la gestion de la progression.
        /// </summary>
        /// <param name="notifiable">Notifieur.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement dans le gestionnaire de traitement.</param>
        protected FeuillePiloteExtractionIntegrationClientBase(Lanlavik.Notify.INotifiable<TNotification> notifiable, TContext contexte, System.Guid identifiantTraitement)
            : this(notifiable, contexte, identifiantTraitement, true)
        { }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="notifiable">Notifieur.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement dans le gestionnaire de traitement.</param>
        /// <param name="gestionProgression">Gestion de la progression.</param>
        protected FeuillePiloteExtractionIntegrationClientBase(Lanlavik.Notify.INotifiable<TNotification> notifiable, TContext contexte, System.Guid identifiantTraitement, bool gestionProgression)
            : base(notifiable, identifiantTraitement, gestionProgression)
        {
            // Stored as given with no null check.
            Contexte = contexte;
        }
        #endregion

        /// <summary>
        /// Permet de gérér le paramètre retourné.
        /// </summary>
        protected void GererParametreRetour()
        {
            // Without a notifier, the return value stays in ParametreRetour but nothing is
            // reported.
            if (Notifiable != null)
            {
                // Only a failing BusinessResult is reported. Null or any other returned type is
                // ignored.
                if (ParametreRetour is Lanlavik.Data.BusinessResult br && !br.IsSuccess)
                {
                    // The error is merged into the notifier's result before OnError is raised, so
                    // handlers see it already merged.
                    Notifiable.BusinessResult.Merge(br);
                    Notifiable.OnError(br);
                }
            }
        }

        /// <inheritdoc/>
        protected override void ExecutionInterne()
        {
            // The method is fetched on every run and called with the context and the process id.
            // Its return value is kept for callers in ParametreRetour.
            ParametreRetour = ObtenirMethodeTraitement()(Contexte, this.IdentifiantTraitement);
            GererParametreRetour();
        }
    }
}
