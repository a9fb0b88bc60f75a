namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations
{
    /// <summary>
    /// Onglet sélectionné de la saisie du paramétrage standard de TVA.
    /// </summary>
    public enum EnumOngletSelectionne
    {
        OngletEtat,
        OngletFormulaires,
        OngletPlaquette,
        OngletTypeOperation,
        OngletNatureOperations,
        OngletTerritoire,
        OngletTypeTauxTVA
    }
}
