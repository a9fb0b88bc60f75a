namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;

    /// <summary>
    /// Plain holder for a calculation period; nothing here checks that DateDebut precedes DateFin.
    /// </summary>
    public class PeriodeCalculTbb
    {
        /// <summary>
        /// Obtient ou défini la date de debut de la période de calcul
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Obtient ou défini la date de fin de la période de calcul
        /// </summary>
        public DateTime DateFin { get; set; }
    }
}
