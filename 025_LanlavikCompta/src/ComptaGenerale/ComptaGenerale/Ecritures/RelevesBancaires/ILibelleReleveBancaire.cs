namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Libellé d'une opération de relevé bancaire, quel que soit le format d'import.
    /// </summary>
    public interface ILibelleReleveBancaire
    {
        /// <summary> Libellé. </summary>
        string Libelle { get; set; }

        /// <summary> Ordre du libellé dans l'opération. </summary>
        int Ordre { get; set; }

        /// <summary> Code du qualifiant du libellé. </summary>
        string QualifiantLibelleReleveCode { get; set; }
    }
}
