/*
 * Gives loan entry read access to the fiscal year and the visa state. Callers can also set the
 * loan visa flag and the last entity visa, while the module visa flag and the nullable closed-year
 * flag are read-only.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces
{
    public interface IEmpruntVisaExercice
    {
        bool VisaEmpruntExiste { get; set; }

        VisaEntite DernierVisaEntite { get; set; }

        bool VisaModuleEmpruntExiste { get; }

        VisaModule ObtenirDernierVisaModule();

        Exercice ObtenirExercice();

        bool? EstExerciceCreationClos { get; }
    }
}
