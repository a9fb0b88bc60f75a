namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Constantes
{
	/// <summary>
	/// classe des Constantes liées a l'entité Ecriture
	/// </summary>
	public static class CstEcritures
	{
		/// <summary>
		/// nombre max de caractère pour le no de piece
		/// </summary>
		public static readonly int NoPieceTailleAutorisee = 8;
		
		/// <summary>
		/// nombre max de caractère pour le no de facture
		/// </summary>
		public static readonly int NoFactureTailleAutorisee = 15;
	}
}
