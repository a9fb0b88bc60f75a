namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module qui appelle les services externes d'écritures
    /// </summary>
    public enum ModuleAppelantV1
    {
        ExternalV1,
        AssistantPasAPas,
        SaisieRapide,
        MenuCompta,
        AssistantContrepassation,
        ClientLegerComptabilite
    }
}
