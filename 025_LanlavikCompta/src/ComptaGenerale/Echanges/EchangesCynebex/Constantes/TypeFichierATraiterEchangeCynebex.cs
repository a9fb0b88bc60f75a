namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes
{
    /// <summary>
    /// Type de fichier à traiter dans un échange Cynebex.
    /// </summary>
    public enum TypeFichierATraiterEchangeCynebex
    {
        MATA,
        RAPPBAN,
        AXE,
        COMPTES,
        EAUTOMA,
        JournalAuxilaire,
        MAA,
        MAP,
        MAPC,
        MPAIEMENT,
        MPAYA,
        MPAYAA,
        MPAYC,
        REGLETTRE,
        UTILISA
    }
}
