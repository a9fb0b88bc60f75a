namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Summary for the ParticipationImmatriculationUIView view
    /// </summary>
    public partial class ParticipationImmatriculationUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationImmatriculationUI>
    {

    }
}
