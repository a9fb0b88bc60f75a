namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Etat d'une opération bancaire vis-à-vis du rapprochement et du transfert.
    /// </summary>
    public enum EtatOperation
    {
        SansEtat,
        EnRapprochement,
        Rapprochee,
        CopieEnvoyee,
        Transferee
    }
}
