namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Caractère obligatoire de la saisie d'une quantité sur un compte.
    /// </summary>
    public enum SaisieObligatoireQte
    {
        Interdite,
        Obligatoire,
        Autorisee
    }
}
