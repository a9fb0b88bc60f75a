/*
 * One report entry: a severity, Avertissement by default, and its text. ToString prefixes the
 * localized label for Erreur or Avertissement; any other value gets no prefix.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class ImportMessage
	{
		public EnumAnomalie Anomalie { get; set; }
		public string Information { get; set; }

		public ImportMessage()
		{
			Anomalie = EnumAnomalie.Avertissement;
		}

		public override string ToString()
		{
			string retour = string.Empty;

			switch (Anomalie)
			{
				case EnumAnomalie.Erreur:
					retour = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ErreurBloquante");
					break;

				case EnumAnomalie.Avertissement:
					retour = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ErreurAvertissement");
					break;
			}

			return retour + Information;
		}
	}
}
