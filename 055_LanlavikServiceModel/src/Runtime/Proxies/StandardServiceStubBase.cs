using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.ServiceModel;
using System.Transactions;

using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel.Transactions;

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
		private static Stack<Appel> _appels;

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
		/// Ouvre le contexte de service de l'opération à partir du contexte client reçu avec la requête,
		/// et sa portée de transaction si l'implémentation en demande une
		/// </summary>
		/// <param name="methodName">Nom de l'opération</param>
		public override void BeforeCall(string methodName)
		{
			if (_appels == null)
			{
				_appels = new Stack<Appel>();
			}
			ServiceContext precedent = ServiceContext.BeginCall(ContextHeaders.Read(OperationContext.Current));
			MethodInfo methode = InnerInterface.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName);
			_appels.Push(new Appel { ContextePrecedent = precedent, Transaction = TransactionAttribute.CreateScope(methode) });
		}

		/// <summary>
		/// Referme la portée de transaction (validée si l'opération a réussi) et le contexte de service de l'opération
		/// </summary>
		/// <param name="methodName">Nom de l'opération</param>
		public override void AfterCall(string methodName)
		{
			if (_appels == null || _appels.Count == 0)
			{
				return;
			}
			Appel appel = _appels.Pop();
			try
			{
				if (appel.Transaction != null)
				{
					if (!appel.EnEchec)
					{
						appel.Transaction.Complete();
					}
					appel.Transaction.Dispose();
				}
			}
			finally
			{
				ServiceContext.EndCall(appel.ContextePrecedent);
			}
		}

		/// <summary>
		/// Côté service, une opération n'est jamais refaite : l'exception est tracée puis renvoyée au client
		/// </summary>
		public override bool OnExceptionCall(Exception exception, int numTry)
		{
			if (_appels != null && _appels.Count > 0)
			{
				_appels.Peek().EnEchec = true;
			}
			System.Diagnostics.Trace.TraceError("[{0}] {1}", typeof(T).Name, exception);
			return false;
		}

		private sealed class Appel
		{
			public ServiceContext ContextePrecedent;
			public TransactionScope Transaction;
			public bool EnEchec;
		}
	}
}
