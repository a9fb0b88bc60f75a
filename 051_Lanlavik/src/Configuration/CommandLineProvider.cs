using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Fournisseur de paramètres qui lit les valeurs sur la ligne de commande du programme
	/// (<see cref="CommandLineHelper"/>) : l'option porte le nom du paramètre, précédé ou non du nom
	/// de son groupe sans « Default. » (<c>/CO.Batch.Tache=...</c> ou <c>/Tache=...</c>).
	/// Les valeurs modifiées restent en mémoire : la ligne de commande ne s'écrit pas.
	/// </summary>
	public class CommandLineProvider : SettingsProvider
	{
		private string _applicationName;

		public override string ApplicationName
		{
			get { return _applicationName ?? CommandLineHelper.ExeName; }
			set { _applicationName = value; }
		}

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(String.IsNullOrEmpty(name) ? GetType().Name : name, config);
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
		{
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			string groupName = context == null ? null : context["GroupName"] as string;
			if (groupName != null && groupName.StartsWith("Default.", StringComparison.Ordinal))
			{
				groupName = groupName.Substring("Default.".Length);
			}

			foreach (SettingsProperty property in collection)
			{
				SettingsPropertyValue value = new SettingsPropertyValue(property);
				string text = null;
				if (!String.IsNullOrEmpty(groupName) && groupName != "Default")
				{
					text = CommandLineHelper.GetValueFlag(groupName + "." + property.Name);
				}
				if (text == null)
				{
					text = CommandLineHelper.GetValueFlag(property.Name);
				}
				if (text != null)
				{
					value.PropertyValue = ConvertValue(text, property.PropertyType);
					value.IsDirty = false;
				}
				values.Add(value);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
		{
			// La ligne de commande n'est pas un support d'écriture : les valeurs restent celles de l'instance.
		}

		private static object ConvertValue(string text, Type propertyType)
		{
			Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
			if (type == typeof(string)) return text;
			if (type == typeof(bool) && text.Length == 0) return true;
			if (text.Length == 0) return null;
			return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
		}
	}
}
