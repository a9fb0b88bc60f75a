using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Exception déclenchée lors d'une tentative de construction d'un assembly
	/// </summary>
	[Serializable()]
	public class AssemblyBuilderException : System.Exception
	{
		/// <summary>
		/// Exception déclenchée lors d'une tentative de construction d'un assembly
		/// </summary>
		public AssemblyBuilderException() : base() { }
		/// <summary>
		/// Exception déclenchée lors d'une tentative de construction d'un assembly
		/// </summary>
		/// <param name="message">Message détaillé de l'exception</param>
		public AssemblyBuilderException(string message) : base(message) { }
		/// <summary>
		/// Exception déclenchée lors d'une tentative de construction d'un assembly
		/// </summary>
		/// <param name="message">Message détaillé de l'exception</param>
		/// <param name="innerException">Exception interne</param>
		public AssemblyBuilderException(string message, System.Exception innerException) : base(message, innerException) { }
		/// <summary>
		/// Exception déclenchée lors d'une tentative de construction d'un assembly
		/// </summary>
		/// <param name="info">Infos de sérialisation</param>
		/// <param name="context">Contexte de l'exception</param>
		protected AssemblyBuilderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
