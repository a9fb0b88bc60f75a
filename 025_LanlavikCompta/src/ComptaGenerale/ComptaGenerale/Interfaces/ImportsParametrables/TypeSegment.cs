namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Type d'un segment de fichier importé. Maitre et Detail ont les valeurs de
    /// IpaTypeSegmentV1 (Entete, Detail), dont le segment V1 est converti par cast.
    /// </summary>
    public enum TypeSegment
    {
        Maitre = 1,
        Detail = 2,
        Ecriture,
        EcritureDebut,
        Equilibrage
    }
}
