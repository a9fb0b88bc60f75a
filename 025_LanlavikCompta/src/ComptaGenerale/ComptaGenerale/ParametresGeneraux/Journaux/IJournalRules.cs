using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Données d'un journal contrôlées par les règles des journaux (code, libellé, type et type d'extourne).
    /// </summary>
    public interface IJournalRules
    {
        /// <summary> Code du journal. </summary>
        string Code { get; set; }

        /// <summary> Libellé du journal. </summary>
        string Libelle { get; set; }

        /// <summary> Type de journal. </summary>
        TypeJournal TypeJournal { get; set; }

        /// <summary> Type d'extourne du journal. </summary>
        TypeExtourne? TypeExtourne { get; set; }
    }
}
