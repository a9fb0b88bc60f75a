using System;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa;
using Lanlavik.ServiceModel;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{  
    /// <summary>
    /// Executable cote client qui gère le fonctionnement d'une extraction des données  
    /// </summary>
    /// <typeparam name="TNotification">Type de notification retournée </typeparam>
    /// <typeparam name="TParametreRetour">Type du parametre retourné </typeparam>
    public class ExecutableClientEchangeIpa<TNotification,TParametreRetour> : ExecutableClientEchangeBasique<FournisseurSupportFichierEchangeBasique,FournisseurSupportSQLEchangeBasique,Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.DefinitionEchangeIpa,TNotification,TParametreRetour>
    where TNotification : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.NotificationEchangeBasique, new()
    where TParametreRetour : Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique, new()
    {
        /// <summary>
        /// The remote service is supplied through this delegate, which returns the streaming method
        /// to call with the exchange file and gives back the service reply.
        /// </summary>
        public delegate Func<IPADataTransfert, IPADataTransfertResponse> DonnerserviceDistant();
        /// <summary>
        /// Event a utiliser  pour injecter le service distant qui sera contacté par cet executable
        /// </summary>
        public event DonnerserviceDistant AddServiceDistant;




        /// <summary>
        /// Constructeur pour l'instance
        /// </summary>
        /// <param name="contexte">Le contexte a utiliser pour l'exécution</param>
        /// <param name="mode">Le mode d'exécution à utiliser</param>
        /// <param name="identifiantTraitement">L'identifiant unique de traitement</param>
        /// <param name="notifiable">Le composant a utiliser pour exposer les notifications</param>
        /// <param name="gestionProgression">Flag indiquant si la gestion de la progression doit être active</param>
        public ExecutableClientEchangeIpa(
           ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.DefinitionEchangeIpa> contexte
           , ModeExtractionIntegration mode
           , System.Guid identifiantTraitement
           , INotifiable<TNotification> notifiable
           , bool gestionProgression) : base(contexte, mode, identifiantTraitement, notifiable, gestionProgression)
        {
        }

        /// <summary>
        /// Sends the exchange file from the working folder to the remote service and stores its
        /// reply as the return parameter. The file must already exist, because it is opened with
        /// FileMode.Open, which throws when the file is missing.
        /// </summary>
        protected override void ExecutionInterne()
        {
            // This step runs only for asynchronous execution, before any service call is made.
            if (EstAsync)
            {
                ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            }

            // The delegate is required. Without a subscriber there is no service to call, so
            // execution stops here before the file is opened.
            if (AddServiceDistant == null)
            {
                throw new NotImplementedException("l'event AddServiceDistant n'est pas cablé");
            }

            var methodeStreaming = AddServiceDistant?.Invoke();
            // The file name is derived from TypeModule, so the file written earlier must use the
            // same module name. The using block keeps the stream open until the reply has been
            // handled.
            using (FileStream stream = new FileStream(System.IO.Path.Combine(
                _repertoireTravail.FullName,
                FichierStreamingServiceHelper.DonnerNomFichier(TypeModule)), System.IO.FileMode.Open))
            {
                // The stream is passed as it stands, and the service reads it while this block is
                // still running.
                var parametres = new IPADataTransfert() { IdentifiantEchange = IdentifiantTraitement, InStream = stream, Contexte = this.Contexte };
                ParametreRetour = methodeStreaming(parametres);
                // The reply is processed while the stream is still open.
                GererParametreRetour();
            }
        }
    }
}
