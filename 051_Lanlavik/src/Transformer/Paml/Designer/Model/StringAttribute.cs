namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de type string.
	/// </summary>
	public class StringAttribute : SingleValueAttribute<string>
	{
		/// <summary>
		/// An empty pattern means no validation is configured.
		/// </summary>
		private string _validationPattern = string.Empty;
		public StringAttribute()
		{
		}

		public StringAttribute(string name)
			: base(name)
		{
		}

		public StringAttribute(string name, string value)
			: base(name, value)
		{
		}

		#region Default value

		public override string CreateDefaultValue()
		{
			return string.Empty;
		}

		#endregion

		public override void SetValueFromString(string value)
		{
			// The string is stored as-is, with no check against ValidationPattern or
			// AutorizedValues.
			Value = value;
		}

		/// <summary>
		/// Expression régulière pour verifier la validité de cette valeur, on peut créer des classes dérivées de celle-ci dans laquelle on override cet attribut.
		/// </summary>
		public string ValidationPattern
		{
			get { return _validationPattern; }
			set { _validationPattern = value; }
		}
	}
}
