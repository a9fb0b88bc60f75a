namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{
    /// <summary>
    /// Onglet sélectionné de la saisie du paramétrage GED.
    /// </summary>
    public enum EnumOngletSelectionne
    {
        OngletEtat,
        OngletPlaquette
    }
}
