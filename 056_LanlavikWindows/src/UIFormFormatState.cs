using System;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Mise en forme enregistrée d'un formulaire : taille, état de sa fenêtre et mode d'affichage des données.
	/// </summary>
	[Serializable]
	public class UIFormFormatState : FormatStateElementBase
	{
		/// <summary>
		/// État de la fenêtre d'un formulaire.
		/// </summary>
		public enum WindowStateEnum
		{
			/// <summary>
			/// Fenêtre normale.
			/// </summary>
			Normal,

			/// <summary>
			/// Fenêtre agrandie.
			/// </summary>
			Maximized,

			/// <summary>
			/// Fenêtre réduite.
			/// </summary>
			Minimized,

			/// <summary>
			/// Fenêtre flottante.
			/// </summary>
			Float
		}

		private double _width = double.NaN;

		private double _height = double.NaN;

		/// <summary>
		/// Largeur ; <see cref="double.NaN"/> pour la largeur du contenu.
		/// </summary>
		public double Width
		{
			get { return _width; }
			set { _width = value; }
		}

		/// <summary>
		/// Hauteur ; <see cref="double.NaN"/> pour la hauteur du contenu.
		/// </summary>
		public double Height
		{
			get { return _height; }
			set { _height = value; }
		}

		/// <summary>
		/// État de la fenêtre.
		/// </summary>
		public WindowStateEnum WindowState { get; set; }

		/// <summary>
		/// Identifiant du mode d'affichage des données du formulaire.
		/// </summary>
		public string CurrentDisplayDataMode { get; set; }
	}
}
