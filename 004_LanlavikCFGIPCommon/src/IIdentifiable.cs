using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Définit les éléments identifiables par un identifiant unique.
	/// </summary>
	public interface IIdentifiable
	{
		/// <summary>
		/// Identifiant unique.
		/// </summary>
		Guid Id { get; }
	}
}
