namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
	/// <summary>
	/// Vue associée à la classe <see cref="Lanlavik.Compta.ComptaGenerale.Periodes.Periode"/>.
	/// </summary>
	public partial class PeriodeView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.Periode>
	{

	}
}
