using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.CFGIP.General.SMS.Internal;
using Lanlavik.CFGIP.General.Sms;
using Lanlavik.Data;

using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.SMS.AllMySms
{
	/// <summary>
	/// Entité physique correspondant aux paramètres d'envoi d'un sms dataJson. 
	/// </summary>
	public class SM
	{
		/// <summary>
		/// Numéro de téléphone auqeul sera envoyé le SMS, ex: '33612345670' ou '+33612345670'
		/// </summary>
		public string MOBILEPHONE { get; set; }
		/// <summary>
		/// Données de population (paramètre n°1), si vous avez choisi d'utiliser une campagne purement 
		/// dynamique cette données correspond au message SMS. 
		/// Cette donnée est facultative si vous souhaitez utiliser une campagne purement dynamique.
		/// </summary>
		public string PARAM_1 { get; set; }
		/// <summary>
		/// Données de population (paramètre n°2). 
		/// Cette donnée est facultative.
		/// </summary>
		public string PARAM_2 { get; set; }
	}

	/// <summary>
	/// Entité physique des données de list SMS (DATA) 
	/// </summary>
	public class DATA
	{
		/// <summary>
		///  Nom de la campagne AllMySMS, 
		///  ex: 'CAMPAIGN_NAME':'CampagneMsg'. 
		/// </summary>
		public string CAMPAIGN_NAME { get; set; }
		/// <summary>
		/// Contenu du SMS, entre 1 et 170 caractères (incluant les variables de personnalisation), ex: 'MESSAGE':'Hello {{param_1}} {{param_2}}' 
		/// </summary>
		public string MESSAGE { get; set; }
		/// <summary>
		/// Emetteur du SMS, le paramètre TPOA peut être alphanumérique (pour un SMS « classique », si ce paramètre TPOA est requis par l’option SMSGateway-TTURBO) ou numérique (si ce paramètre TPOA est requis par l’option SMSGateway-MT), ex: 'TPOA':'World' 
		/// </summary>
		public string TPOA { get; set; }
		/// <summary>
		/// Activation des variables de population, ex: 'DYNAMIC':'1' (obligatoire) 
		/// </summary>
		public string DYNAMIC { get; set; }
		/// <summary>
		/// Planification de l'envoi, ex: 'DATE':'2018-02-01 10:10' 
		/// </summary>
		public string DATE { get; set; }
		/// <summary>
		/// liste des sms à envoyer
		/// </summary>
		public List<SM> SMS { get; set; }
	}

	/// <summary>
	/// Entité physique correspondant aux paramètres d'envoi d'un sms. 
	/// </summary>
	public class SendRootObject
	{
		/// <summary>
		/// Données du SMS
		/// </summary>
		public DATA DATA { get; set; }
	}

	/// <summary>
	/// Entité physique correspondant au résutlat d'un envoi de sms
	/// </summary>
	public class ResponseRootObject
	{
		/// <summary>
		/// Statut de la campagne (un nombre entier)	
		///	20 La campagne a bien été envoyée		
		///	21 Une erreur est survenue i.e. paramètre incorrect(s) ou oubliés dans l'url		
		///	24 Vous avez atteint le nombre de tentatives maximal d'envois sur cette plage horaire (atteinte du quota d'appels webservices en simultanés sur cette plage horaire)		
		///	25 Le contingent SMS disponible sur votre compte est insuffisant		
		///	26 Le compte client est invalide (fermé, suspendu, inconnu…)		
		///	27 Votre compte ne dispose pas des droits nécessaire pour réaliser l'envoi		
		///	28 Votre compte n'est pas actif ou il n'y a pas assez de crédit	
		/// </summary>
		public int Status { get; set; }
		/// <summary>
		/// Message additionel sur le statut de l'envoi (idem status)
		/// </summary>
		public string StatusText { get; set; }
	}

	/// <summary>
	/// This sender posts SMS through the AllMySMS HTTP API, using the login and API key read from
	/// the parameters.
	/// </summary>
	public class AllMySmsSender : ISmsSender
	{
		private string _login;
		private string _apiKey;

		/// <summary>
		/// Property names are matched ignoring case. Any other key is ignored, and a missing key
		/// leaves the field null.
		/// </summary>
		public AllMySmsSender(ParametersIP value)
		{
			foreach(var item in value.Properties)
			{
				if(item.Key.Equals("NomUtilisateur", StringComparison.OrdinalIgnoreCase))
				{
					_login = item.Value;
				}
				else if(item.Key.Equals("CleApi", StringComparison.OrdinalIgnoreCase))
				{
					_apiKey = item.Value;
				}
			}
		}

		/// <summary>
		/// Renvoi l'url du site Web cliquable dans une fenêtre
		/// </summary>
		public static string SiteWeb
		{
			get { return "https://www.allmysms.com/"; }
		}

		/// <summary>
		/// Envoi un SMS à un numéro donné
		/// Il est possible d'envoyer le même sms à plusieurs numéro en utilisant le mode dynamique (Informations sur le formatage : https://www.allmysms.com/help/http_api.html#help_smssendpost)
		/// </summary>
		/// <param name="sms">Entité métier envoyée par le client</param>
		/// <returns></returns>
		public BusinessResult EnvoiSms(EntiteSms sms)
		{
			BusinessResult result = new BusinessResult();

			SendRootObject allMySmsEntity = new SendRootObject();

			allMySmsEntity.DATA = new DATA();

			allMySmsEntity.DATA.MESSAGE = sms.Message;
			// Each recipient number becomes one SMS entry, and all of them share the single
			// message.
			allMySmsEntity.DATA.SMS = sms.Destinataires.Select(d => new SM() { MOBILEPHONE = d }).ToList();

			var sendJSon = JsonConvert.SerializeObject(allMySmsEntity);

			var service = "https://api.allmysms.com/http/9.0/sendSms/";


			// The credentials are appended to the query string as they are, and the JSON is escaped.
			string url = "?login=" + _login + "&apiKey=" + _apiKey + "&smsData=" + Uri.EscapeDataString(sendJSon);
			using(var apiReader = new ApiReader(service))
			{
				var messageResponse = apiReader.Read<ResponseRootObject>(url);

				// Any status other than 100 is reported as an error. The resource key ends with
				// the status number, for example "...StatutsEnvoi.21".
				if(messageResponse.Status != 100)
				{
					result.AddError(BusinessErrorKinds.ApplicationBase, "CFGIP.General.Sms.AllMySms.StatutsEnvoi." + messageResponse.Status.ToString(System.Globalization.CultureInfo.CurrentCulture));
				}
			}
			return result;
		}
	}
}
