using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Base of one ordered step: it reports start, result and error to the shared
    /// NotifiableTraitementsOrdonnes and applies its error behaviour.
    /// </summary>
    public abstract class TraitementOrdonneBase<TDefinition> : NotifierLeafExecutableBase<NotifiableTraitementsOrdonnes, NotificationTraitementsOrdonnes>
        where TDefinition : DefinitionTraitementOrdonneBase
    {
        private NotificationTraitementsOrdonnes _notificationCourante;

        /// <summary>Comportement en cas d'erreur</summary>
        private TypeComportementEnErreur comportementEnCasErreur { get; set; }

        private bool _estTraitementObligatoire = false;

        internal bool EstTraitementObligatoire
        {
            get { return _estTraitementObligatoire; }
            set { _estTraitementObligatoire = value; }
        }
        
        /// <summary>Constructeur</summary>
        /// <param name="definition">Définition de traitements ordonnés associée au traitement</param>
        /// <param name="notifiable">instance de notifiable, garante du comportement du notifieur parent</param>
        /// <param name="comportementEnCasErreur">
        ///  stopper : en cas d'erreur bloquante ,  le bouton suivant n'appelle pas le dt du traitement et avertit l'utilisateur
        ///  ignorer : l'erreur sera avalée dans NotifiableTraitementsOrdonnes.OnError
        ///  retry   : Un droipdown apparaît avec value = retry et ignorer . Si ignorer est choisit ,  on ignore le traitement et on passe au suivant
        /// </param>
        protected TraitementOrdonneBase(TDefinition definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
        {
            Definition = definition;
            Notifiable = notifiable;
            this.comportementEnCasErreur = comportementEnCasErreur;
        }

        /// <summary>Message de demarrage du traitement</summary>
        protected abstract string MessageTraitement { get; }

        /// <summary> nb d'etape de ce traitement, peut etre overrider si il y a besoin d'afficher une jauge en parallele</summary>
        protected virtual int nbEtapeTraitement { get { return 1; } }

        protected TDefinition Definition { get; set; }

        protected NotificationTraitementsOrdonnes NotificationCourante
        {
            get
            {
                // Created once per instance, so start, merge and next/error calls all act on the
                // same notification and result.
                if (_notificationCourante == null)
                {
                    _notificationCourante = new NotificationTraitementsOrdonnes
                    {
                        Message = MessageTraitement,
                        NomTraitementCourant = GetType().Name,
                        NbEtapeTraitementCourant = nbEtapeTraitement,
                        BusinessResult = new BusinessResult()
                    };
                }
                return _notificationCourante;
            }
        }
        /// <summary>
        /// Sealed so that subclasses supply only ExecuteInterne; the notification sequence stays
        /// fixed.
        /// </summary>
        public sealed override void Execute()
        {
            // ne pas exécuter le traitement si annulé par l'utilisateur et traitement non obligatoire
            if (!Notifiable.IsCancellationRequested || EstTraitementObligatoire)
            {
                // OnStart comes before ExecuteInterne so the gauge status and secondary gauge are
                // ready while the work runs.
                Notifiable.OnStart(NotificationCourante);
                BusinessResult executeInterneResultat = ExecuteInterne();
                // Merged before the result is checked, so OnNext or OnError receive the step's
                // violations.
                NotificationCourante.BusinessResult.Merge(executeInterneResultat);

                if (executeInterneResultat.IsSuccess)
                {
                    // la notification indique la réussite de l'execution de la tache courante
                    // on déclenche le OnNext de la tache en cours
                    Notifiable.OnNext(NotificationCourante);
                }
                else
                {
                    // comportement en cas d'erreur de ce traitement
                    switch (comportementEnCasErreur)
                    {
                        // ignorer cette erreur :
                        case TypeComportementEnErreur.ContinuerAutresTraitements:
                            // on doit faire un notify next pour ne pas stopper la boucle des taches
                            Notifiable.OnNext(NotificationCourante);

                            // ContinuerAutresTraitements still calls OnNext: the step's errors are merged as warnings
                            // and the main gauge still advances.
                            break;

                        case TypeComportementEnErreur.ArreterAutresTraitements:
                        case TypeComportementEnErreur.SortirApplication:
                        default:
                            // ArreterAutresTraitements, SortirApplication and unknown values keep the errors at their
                            // original level, so they still block; all of them cancel later non-mandatory
                            // steps.
                            Notifiable.OnError(NotificationCourante, false);
                            break;
                    }
                }
            }
        }
        
        /// <summary>
        /// execution de la tache contenue dans cette instance,  cette methode devrait etre invisible pour 
        /// les collegues et ne pas etre implementée en dehors de la classe mère
        /// </summary>
        /// <returns>businessresult d'execution</returns>
        protected abstract BusinessResult ExecuteInterne();

        /// <summary>
        /// ecriture d'une nouvelle description dans la jauge parent
        /// </summary>
        /// <param name="statut">nouveau label devant la jauge</param>
        protected void UpdateStatut(string statut)
        {
            Notifiable.UpdateStatut(statut);
        }

        protected void UpdateStatutSecondaire(string statutSecondaire)
        {
            Notifiable.UpdateStatutSecondaire(statutSecondaire);
        }
        /// <summary> mise a jour de la jauge interne d'un traitement, celle-ci a un caption différent de celle de la
        /// jauge parent</summary>
        /// <param name="statutSecondaire">label du secondaire</param>
        protected void OnProgressTraitementInterne(string statutSecondaire)
        {
            Notifiable.OnProgressSecondaire(statutSecondaire);
        }
    }
}
