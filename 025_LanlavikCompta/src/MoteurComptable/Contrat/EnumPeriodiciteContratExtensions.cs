namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Méthodes d'extension de la périodicité d'un contrat.
    /// </summary>
    public static class EnumPeriodiciteContratExtensions
    {
        /// <summary>
        /// Nombre de mois d'une période.
        /// </summary>
        /// <param name="periodicite">Périodicité.</param>
        /// <returns>1, 3, 6 ou 12.</returns>
        public static int ObtenirNombreMoisPeriode(this EnumPeriodiciteContrat periodicite)
        {
            switch (periodicite)
            {
                case EnumPeriodiciteContrat.Trimestriel:
                    return 3;
                case EnumPeriodiciteContrat.Semestriel:
                    return 6;
                case EnumPeriodiciteContrat.Annuel:
                    return 12;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Nombre de mois couverts par un nombre de périodes.
        /// </summary>
        /// <param name="periodicite">Périodicité.</param>
        /// <param name="nombrePeriodes">Nombre de périodes.</param>
        /// <returns>Le nombre de mois.</returns>
        public static int ObtenirNombreMois(this EnumPeriodiciteContrat periodicite, int nombrePeriodes)
        {
            return nombrePeriodes * periodicite.ObtenirNombreMoisPeriode();
        }
    }
}
