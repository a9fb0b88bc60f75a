using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Comportement de point de terminaison client : joint le contexte client à chaque requête et mesure la taille
	/// des messages échangés (<see cref="ServiceProvider.SizeRequest"/>, <see cref="ServiceProvider.SizeResponse"/>)
	/// quand des observateurs suivent les appels.
	/// </summary>
	internal sealed class ClientMessageBehavior : IEndpointBehavior, IClientMessageInspector
	{
		private readonly ServiceProvider _serviceProvider;
		private readonly ClientContextBase _clientContext;
		private bool _mesurer;

		public ClientMessageBehavior(ServiceProvider serviceProvider, ClientContextBase clientContext)
		{
			_serviceProvider = serviceProvider;
			_clientContext = clientContext;
		}

		public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
			// Un message en flux (streaming) n'est pas mesuré : le copier lirait tout le flux.
			BindingElementCollection elements = endpoint.Binding.CreateBindingElements();
			HttpTransportBindingElement http = elements.Find<HttpTransportBindingElement>();
			ConnectionOrientedTransportBindingElement connexion = elements.Find<ConnectionOrientedTransportBindingElement>();
			_mesurer = (http == null || http.TransferMode == TransferMode.Buffered) && (connexion == null || connexion.TransferMode == TransferMode.Buffered);
			clientRuntime.ClientMessageInspectors.Add(this);
		}

		public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
		{
		}

		public void Validate(ServiceEndpoint endpoint)
		{
		}

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			Runtime.Proxies.ContextHeaders.Write(request.Headers, _clientContext);
			if (_mesurer && _serviceProvider.HasCallEvents)
			{
				_serviceProvider.SizeRequest = Mesurer(ref request);
			}
			return null;
		}

		public void AfterReceiveReply(ref Message reply, object correlationState)
		{
			if (_mesurer && _serviceProvider.HasCallEvents)
			{
				_serviceProvider.SizeResponse = Mesurer(ref reply);
			}
		}

		/// <summary>
		/// Mesure la taille d'un message en le copiant ; le message lu est remplacé par une copie intacte.
		/// </summary>
		private static long Mesurer(ref Message message)
		{
			if (message == null || message.IsEmpty)
			{
				return 0;
			}
			MessageBuffer tampon = message.CreateBufferedCopy(int.MaxValue);
			message = tampon.CreateMessage();
			return tampon.CreateMessage().ToString().Length;
		}
	}
}
