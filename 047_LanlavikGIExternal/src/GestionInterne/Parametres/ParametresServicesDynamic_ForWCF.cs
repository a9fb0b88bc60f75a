namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	/// <summary>
    /// Permet de récupérer les paramètres globaux nécessaires à la gestion du Natif et/ou de ClicTime
    /// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IParametresServiceV1")]
    public interface IParametresServiceV1Dynamic_ForWCF
    {
        /// <summary>
		/// Lire les paramètres métiers liés au dossier
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel ou Client l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="ParametresClassificationsV1"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresClassificationsV1> LireParametresClassifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
		/// Lecture des paramètres de notification (authenticité, sincérité, script migration, route gestion)
		/// Bloc de routage des documents en base de données et/ou sur des imprimantes spécifiques
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel ou Client l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="ParametresNotificationV1"/></returns>
		[System.Obsolete("Utilisez IParametresServiceV2.LireParametresNotifications() à la place.")]
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV1> LireParametresNotifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
		/// Lecture des paramètres de notification (authenticité, sincérité, script migration, route gestion)
		/// Bloc de routage des documents en base de données et/ou sur des imprimantes spécifiques
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel ou Client l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="ParametresNotificationV2"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> LireParametresNotificationsV2(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
		/// Lecture de la liste des groupes GI
		/// </summary>
		/// <param name="contexte">Contexte externe, permettant de savoir de quel Progiciel ou Client l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="GroupeV1"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<Lanlavik.GI.External.GestionInterne.Parametres.GroupeV1>> LireListeGroupes(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
		/// Lecture de la liste des Secteurs GI
		/// </summary>
		/// <param name="contexte">Contexte externe, permettant de savoir de quel Progiciel ou Client l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="SecteurV1"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<Lanlavik.GI.External.GestionInterne.Parametres.SecteurV1>> LireListeSecteurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
		/// Permet de savoir si il faut activer GI pour le moulinage
		/// </summary>
		/// <param name="contexte">Contexte externe, permettant de savoir de quel Progiciel ou Client l'appel provient</param>
		/// <param name="giVersion">version de l'analytique</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="SimpleBusinessResultV2&lt;bool&gt;"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<bool> DoitMoulinerGI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, System.Version giVersion);

        /// <summary>
		/// Permet de récupérer les paramètres généraux depuis la base FINTEL
		/// </summary>
		/// <param name="contexte">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="PreferencesGeneralesV1"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.PreferencesGeneralesV1> LirePreferencesGenerales(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
        /// Permet de récupérer le serveur d'intégration
		/// </summary>
		/// <param name="contexte">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="string"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<string> LireServeurIntegration(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
        /// Permet de lire les préférences de synchronisation de la base
		/// </summary>
		/// <param name="contexte">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="PreferencesV1"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1> LirePreferencesSynchronisationBase(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte);

        /// <summary>
        /// Permet d'enregistrer les préférences de synchronisation de la base
		/// </summary>
		/// <param name="contexte">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="preferencesV1">Préférences de synchronisation depuis la base</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2 EnregistrerPreferencesSynchronisationBase(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1 preferencesV1);

	}
}

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	/// <summary>
    /// Permet de récupérer les paramètres globaux nécessaires à la gestion du Natif et/ou de ClicTime
    /// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IParametresServiceV2")]
    public interface IParametresServiceV2Dynamic_ForWCF
    {
        /// <summary>
		/// Lecture des paramètres de notification (authenticité, sincérité, script migration, route gestion)
		/// Bloc de routage des documents en base de données et/ou sur des imprimantes spécifiques
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel ou Client l'appel provient</param>
		/// <returns>Retourne les données DTO contenu dans <see cref="ParametresNotificationV2"/></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> LireParametresNotifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

	}
}

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	/// <summary>
    /// Contracts and DataContracts related to importation and exportation streamed files for GI medias.
    /// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IParametresStreamingServiceV1")]
    public interface IParametresStreamingServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// Importation fichier streamé pour le PIC modules (Administration,Fintel,etc)
        /// </summary>
        /// <param name="streamFichierPic">Objet contenant entête et zone de données du flux streamé</param>
        /// <returns>Objet de retour contenant statut et message du streaming</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierPIC(Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierPic);

        /// <summary>
        /// Importation fichier streamé pour le GVU modules
        /// </summary>
        /// <param name="streamFichierGvu">Objet contenant entête et zone de données du flux streamé</param>
        /// <returns>Objet de retour contenant statut et message du streaming</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierGVU(Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierGvu);

	}
}
