using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
	/// <summary>
	/// SaisieDernierNumeroPieceForm UI Proxy.
	/// </summary>
	public class SaisieDernierNumeroPieceFormProxy : UIFormProxy<SaisieDernierNumeroPieceFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieDernierNumeroPieceForm UI Proxy.
		/// </summary>
		public SaisieDernierNumeroPieceFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieDernierNumeroPieceForm")
		{
		}

		/// <summary>
		/// Invoke the OuvrirSaisieDernierNumeroPiece of SaisieDernierNumeroPieceForm.
		/// </summary>
		public DialogResult OuvrirSaisieDernierNumeroPiece(out string dernierNumeroPiece)
		{
			// Out parameter must be assigned first; this null also occupies slot 0, where the form
			// writes the entered number.
			dernierNumeroPiece = null;
			object[] args = new object[1]{dernierNumeroPiece };
			DialogResult result = (DialogResult)this.InvokeFunction("OuvrirSaisieDernierNumeroPiece", args);
			// The entered last number is read back from slot 0 after the call; it stays null if
			// the form does not set it.
			dernierNumeroPiece = (string)args[0];
			return (DialogResult)result;
		}
	}
}
