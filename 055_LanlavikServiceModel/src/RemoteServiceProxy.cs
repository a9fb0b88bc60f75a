using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Proxy d'un contrat du serveur pour lequel aucun proxy n'est généré (configuration distante) : chaque opération
	/// passe par le canal unique (<see cref="SingleChannelCaller"/>) du point de terminaison qui porte le nom complet
	/// du contrat, avec le suivi des appels et les nouvelles tentatives des proxies générés (<see cref="SingleChannelProxyBase"/>).
	/// </summary>
	internal sealed class RemoteServiceProxy : RealProxy
	{
		private readonly Type _contractType;
		private readonly Appelant _appelant;

		private RemoteServiceProxy(Type contractType, SingleChannelCaller caller, ServiceProvider serviceProvider)
			: base(contractType)
		{
			_contractType = contractType;
			_appelant = new Appelant(caller, serviceProvider);
		}

		/// <summary>
		/// Renvoie le proxy distant d'un contrat, sous l'interface du contrat
		/// </summary>
		public static object Create(Type contractType, SingleChannelCaller caller, ServiceProvider serviceProvider)
		{
			return new RemoteServiceProxy(contractType, caller, serviceProvider).GetTransparentProxy();
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage appel = (IMethodCallMessage)msg;
			MethodInfo methode = (MethodInfo)appel.MethodBase;
			ParameterInfo[] signature = methode.GetParameters();
			object[] arguments = appel.Args;
			_appelant.BeforeCall(methode.Name);
			try
			{
				for (int essai = 0; ; )
				{
					// Les paramètres sont recréés à chaque tentative : une tentative ne relit pas les sorties d'une autre.
					SingleChannelCallParameter[] parametres = new SingleChannelCallParameter[signature.Length];
					for (int i = 0; i < signature.Length; i++)
					{
						Type type = signature[i].ParameterType;
						parametres[i] = new SingleChannelCallParameter(arguments[i], type.IsByRef ? type.GetElementType() : type,
							signature[i].IsOut ? SingleChannelCallParameterModifier.Out : SingleChannelCallParameterModifier.None);
					}
					try
					{
						object retour = _appelant.CallMethod(_contractType, methode.Name, parametres);
						for (int i = 0; i < signature.Length; i++)
						{
							if (signature[i].ParameterType.IsByRef)
							{
								arguments[i] = parametres[i].Value;
							}
						}
						return new ReturnMessage(retour, arguments, arguments.Length, appel.LogicalCallContext, appel);
					}
					catch (Exception ex)
					{
						if (!_appelant.OnExceptionCall(ex, essai))
						{
							return new ReturnMessage(ex, appel);
						}
						essai++;
					}
				}
			}
			finally
			{
				_appelant.AfterCall(methode.Name);
			}
		}

		/// <summary>
		/// Appelant du canal unique du contrat
		/// </summary>
		private sealed class Appelant : SingleChannelProxyBase
		{
			public Appelant(SingleChannelCaller caller, ServiceProvider serviceProvider)
				: base(caller, serviceProvider, serviceProvider.ClientContext)
			{
			}
		}
	}
}
