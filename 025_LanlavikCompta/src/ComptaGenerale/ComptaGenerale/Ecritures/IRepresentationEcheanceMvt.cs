namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représentation d'une échéance de mouvement.
    /// </summary>
    public interface IRepresentationEcheanceMvt
    {
        /// <summary> Donne l'échéance représentée. </summary>
        IEcheanceMouvement DonnerEcheance();
    }
}
