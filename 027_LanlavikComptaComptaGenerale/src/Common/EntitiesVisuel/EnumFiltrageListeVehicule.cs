namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    /// <summary>
    /// Enumeration permettant de connaître le type de liste suite a un enregistrement dans rtfREmplace
    /// Et permet aussi de permettre l'enregistrement des champs
    /// </summary>
    public enum EnumFiltrageListeVehicule
    {
        AcquisEnRemplacementDe = 0,
        /// <summary>
        /// RemplacePar takes the implicit value 1.
        /// </summary>
        RemplacePar
    }
}
