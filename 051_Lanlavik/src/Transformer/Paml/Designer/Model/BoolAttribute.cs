namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur booléenne.
	/// </summary>
	public class BoolAttribute : SingleValueAttribute<bool>
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="BoolAttribute"/>.
		/// </summary>
		public BoolAttribute()
		{
		}

		public BoolAttribute(string name)
			:base(name)
		{
		}

		public BoolAttribute(string name, bool value)
			: base(name, value)
		{
		}

		// encapsulation de l'appel "Value = bool.Parse(value)" : si l'encrypteur se charge de ca on 
		// est obligé de revoir les templates pour mettre a jour ce code.
		public override void SetValueFromString(string value)
		{
			// bool.Parse accepts only "true" or "false" with any casing and surrounding
			// whitespace. Other text throws FormatException.
			Value = bool.Parse(value);
		}

		public override string GetStringFromValue()
		{
			// Writes "true" or "false" in lowercase rather than bool's "True"/"False".
			return Value.ToString().ToLowerInvariant();
		}

		public override bool CreateDefaultValue()
		{
			return false;
		}
	}
}
