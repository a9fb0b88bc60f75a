using System;

namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Ce que l'écran de détail d'un traitement affiche : le rapport, un libellé propre et l'aide.
    /// </summary>
    public class TreatmentDetailParameters
    {
        public TreatmentReport TreatmentReport { get; set; }

        public string SpecificLabel { get; set; }

        public Uri TreatmentHelpUrl { get; set; }
    }
}
