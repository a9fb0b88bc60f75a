using System;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Marque une propriété d'une <see cref="ParameterSectionBase"/> comme valeur de paramètre :
	/// la section la lit et l'écrit par son fournisseur de paramètres.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class SettingValueAttribute : SettingAttribute
	{
	}
}
