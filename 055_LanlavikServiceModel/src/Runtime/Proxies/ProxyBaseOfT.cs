using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using Lanlavik.ServiceModel.Configuration;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Base des proxies et des adaptateurs générés : chaque opération est encadrée par <see cref="BeforeCall"/> et
	/// <see cref="AfterCall"/>, et chaque échec passe par <see cref="OnExceptionCall"/> qui décide d'une nouvelle tentative.
	/// </summary>
	/// <typeparam name="T">Interface appelée par les opérations</typeparam>
	public abstract class ProxyBase<T> : ProxyBase where T : class
	{
		[ThreadStatic]
		private static Stack<CallDescription> _appels;

		/// <summary>
		/// Construit la base d'un proxy
		/// </summary>
		/// <param name="serviceProvider">Fournisseur de services qui a créé le proxy, null côté service</param>
		/// <param name="clientContext">Contexte client transmis avec les appels, null côté service</param>
		protected ProxyBase(ServiceProvider serviceProvider, ClientContextBase clientContext)
		{
			ServiceProvider = serviceProvider;
			ClientContext = clientContext;
		}

		/// <summary>
		/// Fournisseur de services qui a créé le proxy
		/// </summary>
		public ServiceProvider ServiceProvider { get; private set; }

		/// <summary>
		/// Contexte client transmis avec les appels
		/// </summary>
		public ClientContextBase ClientContext { get; private set; }

		/// <summary>
		/// Interface à laquelle les opérations sont transmises
		/// </summary>
		public abstract T InnerInterface { get; }

		/// <summary>
		/// Nom du service, pour les traces d'appels
		/// </summary>
		protected virtual string ServiceName
		{
			get { return typeof(T).Name; }
		}

		/// <summary>
		/// Adresse appelée, pour les traces d'appels ; null pour un appel local
		/// </summary>
		protected virtual Uri Address
		{
			get { return null; }
		}

		/// <summary>
		/// Appelé une fois avant une opération, quel que soit le nombre de tentatives
		/// </summary>
		/// <param name="methodName">Nom de l'opération</param>
		public virtual void BeforeCall(string methodName)
		{
			if (ServiceProvider != null)
			{
				if (_appels == null)
				{
					_appels = new Stack<CallDescription>();
				}
				_appels.Push(ServiceProvider.BeginCall(ServiceName, methodName, Address));
			}
		}

		/// <summary>
		/// Appelé une fois après une opération, qu'elle ait réussi ou non
		/// </summary>
		/// <param name="methodName">Nom de l'opération</param>
		public virtual void AfterCall(string methodName)
		{
			if (ServiceProvider != null && _appels != null && _appels.Count > 0)
			{
				ServiceProvider.EndCall(_appels.Pop());
			}
			Uri adresse = Address;
			if (CloseNetTcpChannelsAfterCall && adresse != null && adresse.Scheme == Uri.UriSchemeNetTcp)
			{
				CloseChannel();
			}
		}

		/// <summary>
		/// Décide de refaire ou non une opération qui a échoué
		/// </summary>
		/// <param name="exception">Exception de la tentative</param>
		/// <param name="numTry">Nombre de tentatives déjà refaites</param>
		/// <returns>true pour refaire l'opération, false pour laisser l'exception remonter</returns>
		public virtual bool OnExceptionCall(Exception exception, int numTry)
		{
			if (ServiceProvider == null)
			{
				return false;
			}
			bool refaire;
			if (ServiceProvider.HandleException(exception, numTry))
			{
				refaire = true;
			}
			else if (exception is FaultException)
			{
				// Le service a répondu : refaire l'appel donnerait la même erreur.
				refaire = false;
			}
			else
			{
				// Un dépassement de délai n'est refait que pour une opération qui le permet : le service a pu l'exécuter.
				refaire = numTry < ServiceProvider.GlobalMaxRetryCount
					&& (exception is TimeoutException ? OperationRefaisableSurDelai() : exception is CommunicationException);
			}
			if (refaire)
			{
				ResetChannel();
			}
			return refaire;
		}

		private bool OperationRefaisableSurDelai()
		{
			if (_appels == null || _appels.Count == 0)
			{
				return false;
			}
			string operation = _appels.Peek().MethodName;
			return GetType().GetMethods().Any(m => m.Name == operation && m.IsDefined(typeof(RetryOnRemoteTimeoutAttribute), true));
		}

		/// <summary>
		/// Abandonne le canal courant avant une nouvelle tentative, un canal en erreur ne pouvant plus servir
		/// </summary>
		protected virtual void ResetChannel()
		{
		}

		/// <summary>
		/// Ferme proprement le canal, qui sera rouvert au prochain appel (<see cref="ProxyBase.CloseNetTcpChannelsAfterCall"/>)
		/// </summary>
		protected virtual void CloseChannel()
		{
		}
	}
}
