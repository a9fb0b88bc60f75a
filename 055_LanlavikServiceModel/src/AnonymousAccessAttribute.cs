using System;
using System.Runtime.CompilerServices;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Attribut désignant une opération de service accessible sans authentification
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
	public sealed class AnonymousAccessAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="justification">Raison pour laquelle l'opération est accessible sans authentification</param>
		/// <param name="sourceFilePath">Fichier source de la déclaration, renseigné par le compilateur</param>
		/// <param name="memberName">Opération déclarée, renseignée par le compilateur</param>
		public AnonymousAccessAttribute(string justification = null, [CallerFilePath] string sourceFilePath = "", [CallerMemberName] string memberName = "")
		{
			Justification = justification;
			SourceFilePath = sourceFilePath;
			MemberName = memberName;
		}

		/// <summary>
		/// Raison pour laquelle l'opération est accessible sans authentification
		/// </summary>
		public string Justification { get; private set; }

		/// <summary>
		/// Fichier source de la déclaration
		/// </summary>
		public string SourceFilePath { get; private set; }

		/// <summary>
		/// Opération déclarée
		/// </summary>
		public string MemberName { get; private set; }
	}
}
