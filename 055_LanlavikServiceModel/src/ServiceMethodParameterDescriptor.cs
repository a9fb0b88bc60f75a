namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Descripteur des paramètres des opérations de proxy générées, que <see cref="ServiceMethodDescriptorAttribute"/> désigne :
	/// les paramètres sont ceux de la signature de l'opération, transmis par <see cref="SingleChannelCallParameter"/>
	/// </summary>
	public class ServiceMethodParameterDescriptor
	{
	}
}
