using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Paramètre d'un appel de méthode de service passé par le canal unique (<see cref="SingleChannelCaller"/>) :
	/// la valeur, le type déclaré de la méthode et le sens de passage.
	/// </summary>
	public class SingleChannelCallParameter
	{
		/// <summary>
		/// Construit un paramètre passé par valeur
		/// </summary>
		/// <param name="value">Valeur du paramètre</param>
		/// <param name="parameterType">Type déclaré du paramètre dans la méthode du contrat</param>
		public SingleChannelCallParameter(object value, Type parameterType)
			: this(value, parameterType, SingleChannelCallParameterModifier.None)
		{
		}

		/// <summary>
		/// Construit un paramètre
		/// </summary>
		/// <param name="value">Valeur du paramètre</param>
		/// <param name="parameterType">Type déclaré du paramètre dans la méthode du contrat</param>
		/// <param name="modifier">Sens de passage du paramètre</param>
		public SingleChannelCallParameter(object value, Type parameterType, SingleChannelCallParameterModifier modifier)
		{
			Requires.NotNull(parameterType, "parameterType");
			Value = value;
			ParameterType = parameterType;
			Modifier = modifier;
		}

		/// <summary>
		/// Valeur du paramètre ; pour un paramètre de sortie, valeur renvoyée par le service
		/// </summary>
		public object Value { get; set; }

		/// <summary>
		/// Type déclaré du paramètre
		/// </summary>
		public Type ParameterType { get; private set; }

		/// <summary>
		/// Sens de passage du paramètre
		/// </summary>
		public SingleChannelCallParameterModifier Modifier { get; private set; }
	}
}
