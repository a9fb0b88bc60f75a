/*
 * Defines a WCF service contract for reading internal-management parameters (classifications,
 * notifications, groups, sectors, preferences, integration server) and for saving the base
 * synchronisation preferences. Every operation takes the caller's ExternalContextV1 and returns
 * its payload inside a SimpleBusinessResultV2, so callers check that wrapper before using the
 * value.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// Contrat du service ParametresServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametresServiceV1 : IServiceBase
    {
        /// <summary>
        /// Returns the classification parameters as a ParametresClassificationsV1 inside the result
        /// wrapper.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresClassificationsV1> LireParametresClassifications(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
        /// Returns notification parameters in the ParametresNotificationV1 shape; the next
        /// operation returns the ParametresNotificationV2 shape under a separate name.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV1> LireParametresNotifications(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> LireParametresNotificationsV2(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
        /// Groups here and sectors below come back as enumerables of GroupeV1 and SecteurV1.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::System.Collections.Generic.IEnumerable<global::Lanlavik.GI.External.GestionInterne.Parametres.GroupeV1>> LireListeGroupes(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::System.Collections.Generic.IEnumerable<global::Lanlavik.GI.External.GestionInterne.Parametres.SecteurV1>> LireListeSecteurs(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
        /// Takes the GI version as a System.Version and returns only a yes or no answer for it.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<bool> DoitMoulinerGI(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, global::System.Version giVersion);

        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.PreferencesGeneralesV1> LirePreferencesGenerales(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<string> LireServeurIntegration(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
        /// Reads the preferences in the same PreferencesV1 type that
        /// EnregistrerPreferencesSynchronisationBase accepts, so a read, edit and save round trip
        /// needs no conversion.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1> LirePreferencesSynchronisationBase(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
        /// Returns no value, only the outcome in the result wrapper.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2 EnregistrerPreferencesSynchronisationBase(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, global::Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1 preferencesV1);
    }
}
