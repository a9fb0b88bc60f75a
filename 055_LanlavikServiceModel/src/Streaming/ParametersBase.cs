using System;
using System.ServiceModel;

namespace Lanlavik.ServiceModel.Streaming
{
	/// <summary>
	/// Base des paramètres des opérations de service en flux (streaming) : un contrat de message dont les
	/// classes dérivées portent leurs données en entêtes (<see cref="MessageHeaderAttribute"/>).
	/// </summary>
	[Serializable]
	[MessageContract]
	public class ParametersBase
	{
	}
}
