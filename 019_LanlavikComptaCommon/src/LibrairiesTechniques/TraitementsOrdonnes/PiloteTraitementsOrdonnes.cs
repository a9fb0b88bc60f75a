using Lanlavik.CFGIP.Common;
using Lanlavik.Notify;
using System;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    /// <summary>
    /// Pilote des traitements ordonnés permettant de lancer l'ensemble des traitements d'une definition donnée.
    /// Appel de la fabrique des traitements ordonnés qui reçois la definition
    /// </summary>
    /// <typeparam name="TDefinition">Principale definition de traitements avec le factory adapté</typeparam>
    public class PiloteTraitementsOrdonnes<TDefinition>
        : PiloteNotifieurExecutableBase<NotifiableTraitementsOrdonnes, NotificationTraitementsOrdonnes> where TDefinition : DefinitionTraitementOrdonneBase
    {
        private IWaitService _specifiqueWaitService;

        public PiloteTraitementsOrdonnes(FabriqueTraitementsOrdonnesBase<TDefinition> fabriqueDeTraitements, TDefinition definition)
            : this(fabriqueDeTraitements, definition, null)
        {
        }

        /// <summary>
        /// A new Guid identifies each run of the pilot.
        /// </summary>
        public PiloteTraitementsOrdonnes(FabriqueTraitementsOrdonnesBase<TDefinition> fabriqueDeTraitements, TDefinition definition, IWaitService specifiqueWaitService)
            : base(Guid.NewGuid())
        {
            FabriqueTraitementsOrdonnes = fabriqueDeTraitements;
            DefinitionTraitementOrdonne = definition;
            _specifiqueWaitService = specifiqueWaitService;
        }

        /// <summary>Définition de traitement ordonnée</summary>
        protected TDefinition DefinitionTraitementOrdonne { get; private set; }

        /// <summary>fabrique pour les traitement liés à la definition </summary>
        private FabriqueTraitementsOrdonnesBase<TDefinition> FabriqueTraitementsOrdonnes { get; set; }

        /// <summary>
        /// FabriqueTraitementsOrdonnes est un ExecutableProviders à qui il faut assigner le notifiable courant et la definition courante
        /// </summary>
        /// <returns></returns>
        protected override IExecutableProvider ObtenirFournisseurExecutable()
        {
            // The factory is shared, so the current notifiable and definition are assigned to it
            // just before each run.
            FabriqueTraitementsOrdonnes.NotifiableTraitementsOrdonnes = Notifiable;
            FabriqueTraitementsOrdonnes.DefinitionTraitementOrdonne = DefinitionTraitementOrdonne;

            return FabriqueTraitementsOrdonnes;
        }

        /// <summary>traitement normal de notificaton plus arret de wait</summary>
        /// <returns></returns>
        protected override Lanlavik.Notify.INotifiable<NotificationTraitementsOrdonnes> CreerNotifiable()
        {
            return new NotifiableTraitementsOrdonnes(_specifiqueWaitService);
        }

        protected override void ApresExecutionDerivee()
        {
            base.ApresExecutionDerivee();
            TerminerTraitement();
        }

        /// <summary>
        /// Appel de traitement suivanyt l'echec de pilote : 
        /// la terminaison des jauges avant de passer au traitement règle du comportement en cas d'erreur 
        /// </summary>
        /// <param name="e"></param>
        protected override void ComportementSurException(Exception e)
        {
            // The gauges are closed even if the base exception handling throws.
            try
            {
                base.ComportementSurException(e);
            }
            finally
            {
                TerminerTraitement();
            }
        }

        protected override NotificationTraitementsOrdonnes ObtenirNotificationErreur()
        {
            // The error notification carries the name of the last step that started or finished.
            return Notifiable.CreerNotificationCourante();
        }

        /// <summary>
        /// fermer les jauges 
        /// </summary>
        protected virtual void TerminerTraitement()
        {
            Notifiable.Stop();
        }
    }
}
