namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Modes de contrôle d'un code TVA : avec ou sans actualisation depuis l'étalon.
    /// </summary>
    public static class CtrlTva
    {
        public const int SansActualisation = 0;
        public const int AvecActualisation = 1;
    }
}
