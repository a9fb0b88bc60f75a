/*
 * Fixed file names shared by the basic exchange transfer code.
 */
namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	public static class CstEchangeBasique
	{
		// littéral du fichier pour le table data transfer
		public static readonly string FichierDataTransfer = "DataTransfer.ifs";
		public static readonly string FichierParametresTransfert = "TransferParameters.fpt";
		public static readonly string FichierConteneurGlobal = "FichierEchange.zip";

		/// <summary>
		/// Signature file name, the only constant here without a file extension.
		/// </summary>
		public static readonly string FichierSignature = "Sign";
	}
}
