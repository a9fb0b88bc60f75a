using System.Collections.ObjectModel;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut monovalué.
	/// </summary>
	public abstract class SingleValueAttribute<T> : AttributeBase
	{
		/// <summary>
		/// For value types _value starts at default(T), so the null check in the constructor only
		/// matters for reference types.
		/// </summary>
		private T _value;
		private readonly Collection<T> _autorizedValues = new Collection<T>();
		private T _defaultValue = default(T);

		#region Constructors

		/// <summary>
		/// Crée une nouvelle instance de la classe <see cref="SingleValueAttribute{T}"/>.
		/// </summary>
		public SingleValueAttribute()
		{
			// This runs before the subclass constructor body, so CreateDefaultValue must not
			// depend on subclass fields.
			if (Value == null)
				Value = DefaultValue;
		}

		/// <summary>
		/// Crée une nouvelle instance de la classe <see cref="SingleValueAttribute{T}"/>.
		/// </summary>
		/// <param name="name">Nom de cet attribut.</param>
		public SingleValueAttribute(string name)
			:this()
		{
			Name = name;
		}

		/// <summary>
		/// Crée une nouvelle instance de la classe <see cref="SingleValueAttribute{T}"/>.
		/// </summary>
		/// <param name="name">Nom de cet attribut.</param>
		/// <param name="value">Valeur de l'attribut</param>
		public SingleValueAttribute(string name, T value)
			:this(name)
		{
			// This overrides the default assigned by the base constructor.
			Value = value;
		}

		#endregion

		#region Value Property

		/// <summary>
		/// Obtient ou initialise la valeur de l'attribut.
		/// </summary>
		public T Value
		{
			get { return _value; }
			set { _value = value; }
		}

		#endregion

		#region AutorizedValues property

		/// <summary>
		/// Obtient la liste des valeurs autorisées.
		/// </summary>
		/// <remarks>Un attribut peut ne pas comporter de valeur autorisées.</remarks>
		public Collection<T> AutorizedValues
		{
			get { return _autorizedValues; }
		}

		#endregion

		#region Default value

		/// <summary>
		/// Méthode abstraite permettant de créer la valeur par défaut. 
		/// </summary>
		/// <remarks>Méthode utilisée en interne pour obtenir la valeur par défaut par le getter de <see cref="DefaultValue"/>.</remarks>
		public abstract T CreateDefaultValue();

		/// <summary>
		/// Obtient la valeur par défaut de l'attribut.
		/// </summary>
		public T DefaultValue
		{
			get
			{
				// The result is cached, but only when CreateDefaultValue returns non-null. A null
				// result is recomputed on every read.
				if (_defaultValue == null)
				{
					_defaultValue = CreateDefaultValue();
				}
				return _defaultValue;
			}
		}

		#endregion

		public override string GetStringFromValue()
		{
			// A null value writes as an empty string, not as a missing value.
			if (Value == null) return string.Empty;
			return Value.ToString();
		}

	}
}
