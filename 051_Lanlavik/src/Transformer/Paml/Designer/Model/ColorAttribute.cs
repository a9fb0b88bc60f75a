using System.Windows.Media;

namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une couleur (nom ou code « #AARRGGBB »).
	/// </summary>
	public class ColorAttribute : SingleValueAttribute<Color>
	{
		public ColorAttribute()
		{
		}

		public ColorAttribute(string name)
			: base(name)
		{
		}

		public override void SetValueFromString(string value)
		{
			Value = (Color)ColorConverter.ConvertFromString(value);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString();
		}

		public override Color CreateDefaultValue()
		{
			return Colors.Transparent;
		}
	}
}
