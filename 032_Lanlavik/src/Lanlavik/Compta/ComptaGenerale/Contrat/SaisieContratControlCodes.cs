/*
 * Exposes two dotted string codes, each equal to Racine plus the field name. MontantOrigine's
 * value is a leading part of MontantOrigineTTC's, so only full equality separates them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public static class SaisieContratControlCodes
    {
		private const string Namespace = "ComptaGenerale.Contrat";
		private const string ResourceName = "SaisieContratControl";
		private const string ResourceNameComplet = "ComptaGenerale.Contrat.SaisieContratControl";
		private const string Racine = "ComptaGenerale.Contrat.SaisieContratControl.";

		public static readonly string MontantOrigine = "ComptaGenerale.Contrat.SaisieContratControl.MontantOrigine";
		public static readonly string MontantOrigineTTC = "ComptaGenerale.Contrat.SaisieContratControl.MontantOrigineTTC";
	}
}
