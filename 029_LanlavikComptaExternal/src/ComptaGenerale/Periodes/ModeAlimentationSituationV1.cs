namespace Lanlavik.Compta.External.ComptaGenerale.Periodes
{
    /// <summary>
    /// Mode d'alimentation d'une période de situation échangée
    /// </summary>
    public enum ModeAlimentationSituationV1
    {
        AlimentationAutomatique,
        AlimentationManuelle,
        SituationProvisoire
    }
}
