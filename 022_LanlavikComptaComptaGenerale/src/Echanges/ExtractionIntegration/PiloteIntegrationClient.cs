using System;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Notify;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Définit la classe de base d'un pilote orienté client pour une intégration de données
    /// </summary>
    /// <typeparam name="TDefinition">Le type de définition utilisé par l'intégration </typeparam>
    public abstract class PiloteIntegrationClient<TDefinition> : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.PiloteExtractionIntegrationClientBase<ContexteIntegration<TDefinition>, SourceFichierVersionnee, DestinationVersionnee, TDefinition, Lanlavik.Compta.Common.Echanges.Commun.Notification> where TDefinition : Definition
    {
        /// <summary>
        /// Méthode a redéfinir pour donner la méthode de traitement à appliquer
        /// </summary>
        /// <returns>La méthode de traitement à appliquer en fonction de l'identifiant de traitement</returns>
        protected abstract Func<ContexteIntegration<TDefinition>,Guid, object> ObtenirMethodeTraitement();

        /// <summary>
        /// Constructeur de l'instance
        /// </summary>
        /// <param name="contexte">Le contexte à utiliser pour l'exécution de l'intégration</param>
        /// <param name="notifiable">Le composant permtant d'exposer les notifications d'évoluction durant l'exécution de l'intégration</param>
        protected PiloteIntegrationClient(ContexteIntegration<TDefinition> contexte,INotifiable<Lanlavik.Compta.Common.Echanges.Commun.Notification> notifiable) : base(ModeExtractionIntegration.Integration, contexte,notifiable)
        {
            // A notifiable is mandatory for client integration. A null notifiable throws, after
            // the base constructor has already run.
            if (notifiable == null)
                throw new ArgumentNullException(nameof(notifiable));
        }

        public override Lanlavik.Executable.IExecutable ObtenirExecutable()
        {
            // Progress tracking is always turned off for the sheet built here.
            return new FeuillePiloteIntegrationClient<TDefinition>(this.Contexte, this.IdentifiantTraitement, this.ObtenirMethodeTraitement(), this.Notifiable, false);
        }

        /// <summary>
        /// The source file is moved into the working folder before the base pre-processing, so the
        /// base step sees the file there. If the file is absent from the original folder, nothing
        /// is moved and no error is raised here. File.Move throws if the working folder already
        /// holds a file with that name.
        /// </summary>
        protected override void AvantExecutionDerivee()
        {
            string nomFichierTemp = Path.Combine(Contexte.Source.RepertoireOrigine.FullName, Contexte.Source.NomFichier);
            if (File.Exists(nomFichierTemp))
            {
                string nomFichierDestination = Path.Combine(Contexte.Source.WorkDirectory.FullName, Contexte.Source.NomFichier);
                File.Move(nomFichierTemp, nomFichierDestination);
            }
            base.AvantExecutionDerivee();
        }

        /// <summary>
        /// This only delegates to the base implementation.
        /// </summary>
        protected override INotifiable<Lanlavik.Compta.Common.Echanges.Commun.Notification> CreerNotifiable()
        {
            return base.CreerNotifiable();
        }
    }
}
