using System;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Notify;
using Lanlavik.Executable;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{    /// <summary>
     /// Définit la classe de base d'un pilote orienté client pour une extraction de données
     /// </summary>
     /// <typeparam name="TDefinition">Le type de définition utilisé par l'extraction</typeparam>
    public abstract class PiloteExtractionClient<TDefinition> : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.PiloteExtractionIntegrationClientBase<ContexteExtraction<TDefinition>, SourceVersionnee, DestinationFichierVersionnee, TDefinition, Lanlavik.Compta.Common.Echanges.Commun.Notification> where TDefinition : Definition
    {
        /// <summary>
        /// Méthode a redéfinir pour donner la méthode de traitement à appliquer 
        /// </summary>
        /// <returns>La méthode à appliquer suivant l'identifiant de traitement passé par valeur</returns>
        protected abstract Func<ContexteExtraction<TDefinition>, Guid, object> ObtenirMethodeTraitement();

        /// <summary>
        /// A notifiable is mandatory for client extraction. A null notifiable throws, after the
        /// base constructor has already run.
        /// </summary>
        protected PiloteExtractionClient(ContexteExtraction<TDefinition> contexte, INotifiable<Lanlavik.Compta.Common.Echanges.Commun.Notification> notifiable) : base(ModeExtractionIntegration.Extraction, contexte, notifiable)
        {
            if (notifiable == null)
                throw new ArgumentNullException(nameof(notifiable));
        }

        public override IExecutable ObtenirExecutable()
        {
            // Progress tracking is always turned off for the sheet built here.
            return new FeuillePiloteExtractionClient<TDefinition>(Contexte, IdentifiantTraitement, this.ObtenirMethodeTraitement(), this.Notifiable, false);
        }


        /// <summary>
        /// After the base post-processing, the produced file is moved from the working folder to
        /// the destination folder. If no file was produced, nothing is moved. File.Move throws if
        /// the destination file already exists.
        /// </summary>
        protected override void ApresExecutionDerivee()
        {
            base.ApresExecutionDerivee();
            string nomFichierTemp = Path.Combine(Contexte.Destination.WorkDirectory.FullName, Contexte.Destination.NomFichier);
            if (File.Exists(nomFichierTemp))
            {
                string nomFichierDestination = Path.Combine(Contexte.Destination.RepertoireDestination.FullName, Contexte.Destination.NomFichier);
                File.Move(nomFichierTemp, nomFichierDestination);
            }
        }
    }
}
