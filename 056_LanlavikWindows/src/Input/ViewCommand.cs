namespace Lanlavik.Windows.Input
{
    using System.Linq;

    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Commande exposée par une vue : l'instance, propre à chaque vue, d'une <see cref="ViewCommandProperty{TEntity, TEntityView}"/>.
    /// <para>L'exécution et la condition d'exécution sont celles déclarées par la propriété, appelées avec la vue.</para>
    /// </summary>
    public class ViewCommand : ExtendedCommand
    {
        private readonly IViewCommandProperty _property;

        private readonly object _view;

        /// <summary>
        /// Construit la commande de la vue pour la propriété spécifiée.
        /// </summary>
        /// <param name="property">Propriété de commande.</param>
        /// <param name="view">Vue qui expose la commande.</param>
        internal ViewCommand(IViewCommandProperty property, object view)
            : base(property.Name, view == null ? null : view.GetType(), ToTrigger(property.CanExecuteTrigger),
                   (property.ExtendedKeyGestures ?? new IExtendedInputGesture[0]).ToArray())
        {
            _property = property;
            _view = view;
        }

        /// <summary>
        /// Vue qui expose la commande.
        /// </summary>
        public object View
        {
            get { return _view; }
        }

        /// <summary>
        /// Indique si la commande peut être exécutée : toujours, sans condition déclarée ; sinon selon la condition de la
        /// propriété.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return _property.OnCanExecute(this, parameter);
        }

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        public override void Execute(object parameter)
        {
            _property.OnExecute(this, parameter);
        }

        /// <summary>
        /// Indique si la commande peut être exécutée, sans paramètre.
        /// </summary>
        public bool CanExecute()
        {
            return CanExecute(null);
        }

        /// <summary>
        /// Exécute la commande, sans paramètre.
        /// </summary>
        public void Execute()
        {
            Execute(null);
        }

        /// <summary>
        /// Une propriété sans condition d'exécution donne une commande toujours exécutable.
        /// </summary>
        private static CanExecuteTrigger ToTrigger(CanExecuteTrigger trigger)
        {
            return trigger == CanExecuteTrigger.None ? CanExecuteTrigger.Always : trigger;
        }
    }
}
