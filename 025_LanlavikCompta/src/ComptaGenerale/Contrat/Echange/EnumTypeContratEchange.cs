namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    #region EnumTypeContratEchange enumeration
    /// <summary>
    /// Énumération liée aux types de fichiers transférables pour l'Échange ASCII d'un contrat.
    /// </summary>
    public enum EnumTypeContratEchange
    {
        /// <summary>
        /// No explicit numbers are given, so each member's value is its position from 0. Inserting
        /// or reordering members shifts every value after it.
        /// </summary>
        Eww,
        Ver,
        Entreprise, 
        Contrat,
        TaxeFonciereContrat,
        VehiculeParticulierContrat,
        VisaContrat,
        InfoClotureContrat,
        AnaContrat,
        CptContrat,
        AnaCptContrat,
        ImmoContrat,
        AmortImmoContrat,
        EcheanceContrat,
        ModalitePaiementContrat,
        PreferenceContrat,
        VisaModuleContrat,
        RadContrat,
        AnaRadContrat
    }
    #endregion
}
