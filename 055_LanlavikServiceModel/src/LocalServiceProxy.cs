using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Transactions;

using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel.Transactions;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Proxy d'un service hébergé dans le processus (configuration locale) : chaque opération est exécutée par
	/// l'implémentation dans un contexte de service copié du contexte client, comme le ferait un appel distant.
	/// </summary>
	internal sealed class LocalServiceProxy : RealProxy
	{
		private readonly object _implementation;
		private readonly ServiceProvider _serviceProvider;

		private LocalServiceProxy(Type contractType, object implementation, ServiceProvider serviceProvider)
			: base(contractType)
		{
			_implementation = implementation;
			_serviceProvider = serviceProvider;
		}

		/// <summary>
		/// Renvoie le proxy local d'une implémentation, sous l'interface du contrat
		/// </summary>
		public static object Create(Type contractType, object implementation, ServiceProvider serviceProvider)
		{
			return new LocalServiceProxy(contractType, implementation, serviceProvider).GetTransparentProxy();
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage appel = (IMethodCallMessage)msg;
			MethodInfo methode = (MethodInfo)appel.MethodBase;
			object[] arguments = appel.Args;
			ServiceContext precedent = ServiceContext.BeginCall(_serviceProvider.ClientContext);
			TransactionScope transaction = TransactionAttribute.CreateScope(MethodeImplementation(methode));
			try
			{
				object retour = methode.Invoke(_implementation, arguments);
				if (transaction != null)
				{
					transaction.Complete();
				}
				return new ReturnMessage(retour, arguments, arguments.Length, appel.LogicalCallContext, appel);
			}
			catch (TargetInvocationException ex)
			{
				return new ReturnMessage(ex.InnerException, appel);
			}
			finally
			{
				if (transaction != null)
				{
					transaction.Dispose();
				}
				ServiceContext.EndCall(precedent);
			}
		}

		private MethodInfo MethodeImplementation(MethodInfo methodeContrat)
		{
			InterfaceMapping correspondance = _implementation.GetType().GetInterfaceMap(methodeContrat.DeclaringType);
			int index = Array.IndexOf(correspondance.InterfaceMethods, methodeContrat);
			return index < 0 ? null : correspondance.TargetMethods[index];
		}
	}
}
