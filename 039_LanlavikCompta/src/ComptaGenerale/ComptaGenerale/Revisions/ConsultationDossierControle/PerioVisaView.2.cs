namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
	/// <summary>
	/// Vue associée à la classe <see cref="Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa"/>.
	/// </summary>
	public partial class PerioVisaView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.PerioVisa>
	{

	}
}
