namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations
{
    /// <summary>
    /// Onglet sélectionné dans le formulaire de la saisie du paramétrage standard de TVA.
    /// </summary>
    public enum EnumOngletFormulaireSelectionne
    {
        OngletProprietes
    }
}
