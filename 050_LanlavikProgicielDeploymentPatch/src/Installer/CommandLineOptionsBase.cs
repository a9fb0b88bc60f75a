using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Progiciel.Deployment.Patch.Installer;

/// <summary>
/// Lit les arguments bruts dans les champs marqués <see cref="CommandLineOptionAttribute"/> de la
/// classe dérivée : "-Nom" pour un interrupteur, "-Nom=valeur" (ou "-Nom:valeur") pour une option
/// à valeur, le nom étant le nom court ou le nom du champ, sans tenir compte de la casse. Les
/// arguments qui ne commencent pas par "-" vont dans <see cref="Parameters"/>, dans leur ordre.
/// </summary>
public abstract class CommandLineOptionsBase
{
	private readonly ArrayList _parameters = new ArrayList();

	protected CommandLineOptionsBase(string[] args)
	{
		var options = GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
			.Select(field => new { Field = field, Option = (CommandLineOptionAttribute)Attribute.GetCustomAttribute(field, typeof(CommandLineOptionAttribute)) })
			.Where(option => option.Option != null)
			.ToList();

		foreach (string arg in args ?? new string[0])
		{
			if (string.IsNullOrEmpty(arg))
			{
				continue;
			}

			if (arg[0] != '-')
			{
				_parameters.Add(arg);
				continue;
			}

			string name = arg.Substring(1);
			string value = null;
			int separator = name.IndexOfAny(new[] { '=', ':' });
			if (separator >= 0)
			{
				value = name.Substring(separator + 1);
				name = name.Substring(0, separator);
			}

			var option = options.FirstOrDefault(O => string.Equals(O.Option.Short, name, StringComparison.OrdinalIgnoreCase) || string.Equals(O.Field.Name, name, StringComparison.OrdinalIgnoreCase));
			if (option == null)
			{
				Trace.WriteLine("Option inconnue ignorée : " + arg);
			}
			else if (option.Option.Value)
			{
				option.Field.SetValue(this, true);
			}
			else
			{
				option.Field.SetValue(this, value ?? string.Empty);
			}
		}
	}

	/// <summary>
	/// Les arguments qui ne sont pas des options.
	/// </summary>
	public ArrayList Parameters => _parameters;
}
