namespace Lanlavik.Windows.DocumentManagement.Scanner
{
	using System;

	/// <summary>
	/// Qualité du scan à appliquer.
	/// </summary>
	public class ScannerQuality : Lanlavik.Data.FreezableBindableObjectBase<ScannerQuality>
	{
		#region Fields

		/// <summary>
		/// Each setting stays null until assigned, so ToString can tell an explicit value from a
		/// default even when the two are equal.
		/// </summary>
		private bool? _enableDuplex;
		private Lanlavik.Data.DocumentManagement.Scanner.ScannerPixelType? _pixelType;
		private int? _resolution;

		#endregion

		#region Constructor

		/// <summary>
		/// Initialise la classe qualité.
		/// </summary>
		public ScannerQuality()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Obtient ou définit si le mode recto-verso est activé.
		/// </summary>
		public bool EnableDuplex
		{
			get { return this._enableDuplex.HasValue ? this._enableDuplex.Value : true; }
			set
			{
				// Comparing against the getter means setting a value equal to the default on an
				// unset field does nothing: it stays null and no change is raised.
				if (!EnableDuplex.Equals(value))
				{
					// The frozen check runs only when the value really differs, so assigning an
					// identical value to a frozen instance does not fail.
					this.CheckIsNotFrozen();
					this._enableDuplex = value;
					RaisePropertyChanged("EnableDuplex");
				}
			}
		}

		/// <summary>
		/// Obtient ou défini le type de couleur du scan.
		/// </summary>
		public Lanlavik.Data.DocumentManagement.Scanner.ScannerPixelType PixelType
		{
			get { return this._pixelType.HasValue ? this._pixelType.Value : Lanlavik.Data.DocumentManagement.Scanner.ScannerPixelType.Color; }
			set
			{
				if (!PixelType.Equals(value))
				{
					this.CheckIsNotFrozen();
					this._pixelType = value;
					RaisePropertyChanged("PixelType");
				}
			}
		}

		/// <summary>
		/// Obtient ou définit la résolution à appliquer.
		/// </summary>
		public int Resolution
		{
			// Unset resolution reads as 150 dots per inch.
			get { return this._resolution.HasValue ? this._resolution.Value : 150; }
			set
			{
				if (!Resolution.Equals(value))
				{
					this.CheckIsNotFrozen();
					this._resolution = value;
					RaisePropertyChanged("Resolution");
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Affecte une instance d'objet.
		/// </summary>
		/// <param name="source">Instance d'objet racine.</param>
		protected override void Assign(ScannerQuality source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			// The base copy runs before the settings, so the frozen check applies on each
			// differing property.
			base.Assign(source);

			// Copying through the getters turns the source's defaults into explicit values only
			// where they differ from this instance.
			this.EnableDuplex = source.EnableDuplex;
			this.PixelType = source.PixelType;
			this.Resolution = source.Resolution;
		}

		/// <summary>
		/// Retourne la propriété sous forme de chaîne de caractères.
		/// </summary>
		/// <returns>Représentation chaîne de caractère de la propriété.</returns>
		public override string ToString()
		{
			// Only explicitly set fields appear, each ending with "|"; a fresh instance gives
			// "Quality: ".
			string value = "Quality: ";

			if (this._enableDuplex.HasValue)
			{
				value += string.Format(System.Globalization.CultureInfo.InvariantCulture, "EnableDuplex={0}|", this._enableDuplex.Value);
			}

			if (this._pixelType.HasValue)
			{
				value += string.Format(System.Globalization.CultureInfo.InvariantCulture, "PixelType={0}|", this._pixelType.Value);
			}

			if (this._resolution.HasValue)
			{
				value += string.Format(System.Globalization.CultureInfo.InvariantCulture, "Resolution={0}|", this._resolution.Value);
			}

			return value;
		}

		#endregion
	}
}
