/*
 * Loads a stored treatment report by its id and treatment type, for the fiscal year state change
 * process.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Etat
{
    public interface IGestionnaireRapportTraitementModificationEtatExercice
    {
        BusinessResult<TreatmentReport> ChargerRapportTraitement(Guid idRapport, EnumTreatmentType typeTraitement);
    }
}
