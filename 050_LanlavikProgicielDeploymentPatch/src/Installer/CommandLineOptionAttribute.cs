using System;

namespace Lanlavik.Progiciel.Deployment.Patch.Installer;

/// <summary>
/// Décrit une option de la ligne de commande portée par un champ public d'une classe dérivée de
/// <see cref="CommandLineOptionsBase"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public sealed class CommandLineOptionAttribute : Attribute
{
	/// <summary>
	/// Texte d'aide de l'option.
	/// </summary>
	public string Description { get; set; }

	/// <summary>
	/// Nom court de l'option (ex : "Q" pour -Q) ; le nom du champ est accepté aussi.
	/// </summary>
	public string Short { get; set; }

	/// <summary>
	/// Vrai pour un interrupteur, qui ne prend pas d'argument.
	/// </summary>
	public bool Value { get; set; }
}
