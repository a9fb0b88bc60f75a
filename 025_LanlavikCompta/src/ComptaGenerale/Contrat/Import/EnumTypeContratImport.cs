namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    #region EnumTypeContratImport enumeration
    /// <summary>
    /// Enumération liée aux types de fichiers transférables dans l'Import d'un contrat.
    /// </summary>
    public enum EnumTypeContratImport
    {
        /// <summary>
        /// Values are implicit positions from 0. Append new file types at the end to keep existing
        /// numbers.
        /// </summary>
        Exercice, 
        Contrat,
        VehiculeParticulierContrat,
        ChargesDebut,
        AnaContrat,
        ImmoContrat,
        AmortImmoContrat,
        EcheanceContrat,
        ModalitePaiementContrat,
        PieceJointe
    }
    #endregion
}
