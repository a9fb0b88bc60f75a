/*
 * Pairs an integer key, marked Data.Key, with one string that holds the concatenated import file
 * names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    public class InfoImportSituationUI
    {
        [Data.Key]
        public int Id { get; set; }

        public string NomsFichiersImportConcatenes { get; set; }
    }
}
