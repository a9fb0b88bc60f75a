namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieDernierNumeroPiece
{
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	/// <summary>
	/// Vue de <see cref="DernierNumeroPieceUI"/>.
	/// </summary>
	public class DernierNumeroPieceUIView : EntityViewBase<DernierNumeroPieceUI>
	{
		#region Valeurs statiques
		/// <summary>
		/// Descripteur de l'instance de la vue.
		/// </summary>
		public static readonly EntityInstanceProperty<DernierNumeroPieceUI, DernierNumeroPieceUIView> DernierNumeroPieceUIViewInstance;

		/// <summary>
		/// Descripteur de la propriété <see cref="DernierNumeroPiece"/>.
		/// </summary>
		public static readonly EntityValueProperty<DernierNumeroPieceUI, DernierNumeroPieceUIView, string> DernierNumeroPieceProperty;

		/// <summary>
		/// Initialise les valeurs statiques de la classe <see cref="DernierNumeroPieceUIView"/>.
		/// </summary>
		static DernierNumeroPieceUIView()
		{
			// Each static descriptor is built once in the static constructor, before any instance
			// of the view exists, so the properties below can always read and write through them.
			DernierNumeroPieceUIViewInstance = new EntityInstanceProperty<DernierNumeroPieceUI, DernierNumeroPieceUIView>();
			DernierNumeroPieceProperty = new EntityValueProperty<DernierNumeroPieceUI, DernierNumeroPieceUIView, string>("DernierNumeroPiece");
			// Input for the last piece number is capped at eight characters; a longer value cannot
			// be typed into a field bound to this descriptor.
			DernierNumeroPieceProperty.MaxLength = 8;
			// Only the characters allowed by the alphanumeric filter from the journal rules can be
			// entered, so punctuation and spaces are kept out of the piece number.
			DernierNumeroPieceProperty.FilterChar = JournalRules.CaracteresAlphaNumeriques;
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Obtient ou définit le dernier numéro de pièce.
		/// </summary>
		public string DernierNumeroPiece
		{
			// The value lives in the view's store under the descriptor, not in a backing field of
			// this class.
			get { return GetValue<string>(DernierNumeroPieceProperty); }
			set { SetValue<string>(DernierNumeroPieceProperty, value); }
		}
		#endregion
	}
}
