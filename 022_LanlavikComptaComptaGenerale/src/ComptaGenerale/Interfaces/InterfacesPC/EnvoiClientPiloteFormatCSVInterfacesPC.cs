using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Notify;
using Lanlavik.Executable;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Pilote d'envoi client au format CSV
    /// </summary>
    public class EnvoiClientPiloteFormatCSVInterfacesPC : PiloteExtractionIntegrationClientBase<ContexteSQLVersFichierFormatCSVInterfacesPC, FournisseurSupportSQLDonneesInterfacesPC, FournisseurSupportFichierDonneesInterfacesPC, DefinitionInterfacesPC, NotificationEchangesPrest>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="EnvoiClientPiloteFormatCSVInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Le contexte associé au pilote d'exécution.</param>
        public EnvoiClientPiloteFormatCSVInterfacesPC(ContexteSQLVersFichierFormatCSVInterfacesPC contexte)
            : this(contexte, null)
        { }
     
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="EnvoiClientPiloteFormatCSVInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Le contexte associé au pilote d'exécution.</param>
        /// <param name="notifiable">Le <see cref="INotifiable{NotificationEchangesPrest}"/>.</param>
        public EnvoiClientPiloteFormatCSVInterfacesPC(ContexteSQLVersFichierFormatCSVInterfacesPC contexte, INotifiable<NotificationEchangesPrest> notifiable) : 
            base(ModeExtractionIntegration.Extraction, contexte, notifiable)
        {
        }
        /// <summary>
        /// Retourne l'exécutable associé au pilote.
        /// </summary>        
        /// <returns>L'exécutable associé.</returns>
        public override IExecutable ObtenirExecutable()
        {
            FeuillePiloteEnvoiClientInterfacesPC executable;
            // Picks the constructor by whether a notification target was given; the
            // single-argument constructor passes null here.
            if (this.Notifiable != null)
            {
                executable = new FeuillePiloteEnvoiClientInterfacesPC(this.Contexte, this.IdentifiantTraitement, this.Notifiable);
            }
            else
            {
                executable = new FeuillePiloteEnvoiClientInterfacesPC(this.Contexte, this.IdentifiantTraitement);
            }

            return executable;
        }
    }



}
