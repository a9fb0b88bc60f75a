namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations
{
    /// <summary>
    /// Motif de rejet d'une opération de relevé bancaire tampon (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum MotifRejetOperationTampon
    {
    }
}
