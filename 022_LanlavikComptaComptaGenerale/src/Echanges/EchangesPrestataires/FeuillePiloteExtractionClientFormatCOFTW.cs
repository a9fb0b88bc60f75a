using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Executable.Enumeration;
using Lanlavik.ServiceModel;
using Lanlavik.Notify;
using System;



namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Executable de la feuille de pilotage qui encadre les fonctionnalités d'exportation des échanges prestataires
    /// </summary>
    public class FeuillePiloteExtractionClientFormatCOFTW : FeuilleExtractionFichier<ContexteSQLVersFichierFormatCOFTWEchangePrest, FournisseurSupportSQLDonneesEchangePrest, FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest, NotificationEchangesPrest, ParametreRetourEchangePrest, MethodeExtractionStreamingCOFTW, ParametresExtractionStreamingCOFTW, RetourExtractionStreamingCOFTW>
    {
        /// <summary>
        /// Constructeur de l'instance
        /// </summary>
        /// <param name="contexte">Le contexte a utiliser pour l'exécution</param>
        /// <param name="identifiantTraitement">L'identifiant unique de traitement</param>
        public FeuillePiloteExtractionClientFormatCOFTW(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) : this(contexte, identifiantTraitement, null)
        {
        }

        /// <summary>
        /// Constructeur de l'instance
        /// </summary>
        /// <param name="contexte">Le contexte a utiliser pour l'exécution</param>
        /// <param name="identifiantTraitement">L'identifiant unique de traitement</param>
        public FeuillePiloteExtractionClientFormatCOFTW(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable) : base(contexte, notifiable, identifiantTraitement, true)
        {
        }

        /// <summary>
        /// Type de traitement effectué
        /// </summary>
        protected override TypeModule TypeModule => TypeModule.EchangesPrestataires;

        /// <summary>
        /// Subclasses replace only this property, and the Demat subclass also replaces TypeModule.
        /// A new instance is built on each access using the shared streaming service.
        /// </summary>
        protected override MethodeExtractionStreamingCOFTW MethodeStreaming => new MethodeExtractionStreamingCOFTW(ServiceProviderHelper<IExtractionIntegrationStreamingService>.Instance);


    }
}
