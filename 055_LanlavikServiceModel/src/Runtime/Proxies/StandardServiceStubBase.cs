using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Base des adaptateurs côté service : ils exposent un contrat WCF (<c>I...Dynamic_ForWCF</c>) et transmettent
	/// chaque opération à l'implémentation du service (<see cref="InnerInterface"/>), dans le contexte client reçu avec la requête.
	/// </summary>
	/// <typeparam name="T">Contrat de service implémenté</typeparam>
	public abstract class StandardServiceStubBase<T> : ProxyBase<T> where T : class
	{
		[ThreadStatic]
		private static Stack<ServiceContext> _contextesPrecedents;

		private T _innerInterface;

		/// <summary>
		/// Construit l'adaptateur
		/// </summary>
		protected StandardServiceStubBase()
			: base(null, null)
		{
		}

		/// <summary>
		/// Implémentation du service, instanciée au premier appel
		/// </summary>
		public override T InnerInterface
		{
			get { return _innerInterface ?? (_innerInterface = (T)ServiceProvider.CreateImplementation(typeof(T))); }
		}

		/// <summary>
		/// Ouvre le contexte de service de l'opération à partir du contexte client reçu avec la requête
		/// </summary>
		/// <param name="methodName">Nom de l'opération</param>
		public override void BeforeCall(string methodName)
		{
			if (_contextesPrecedents == null)
			{
				_contextesPrecedents = new Stack<ServiceContext>();
			}
			_contextesPrecedents.Push(ServiceContext.BeginCall(ContextHeaders.Read(OperationContext.Current)));
		}

		/// <summary>
		/// Referme le contexte de service de l'opération
		/// </summary>
		/// <param name="methodName">Nom de l'opération</param>
		public override void AfterCall(string methodName)
		{
			if (_contextesPrecedents != null && _contextesPrecedents.Count > 0)
			{
				ServiceContext.EndCall(_contextesPrecedents.Pop());
			}
		}

		/// <summary>
		/// Côté service, une opération n'est jamais refaite : l'exception est tracée puis renvoyée au client
		/// </summary>
		public override bool OnExceptionCall(Exception exception, int numTry)
		{
			System.Diagnostics.Trace.TraceError("[{0}] {1}", typeof(T).Name, exception);
			return false;
		}
	}
}
