namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Régime propre de la profession agricole de l'entreprise.
    /// </summary>
    public enum TypeAffiliationV1
    {
        /// <summary>
        /// MSA.
        /// </summary>
        MSA, 	
        /// <summary>
        /// Sécurité sociale.
        /// </summary>
        SS, 	
        /// <summary>
        /// Travailleur non salarié.
        /// </summary>
        TNS, 	
        /// <summary>
        /// Aucune affiliation.
        /// </summary>
        Aucune,
        AffiliationMSA = MSA,
        AffiliationRSAC = SS,
        AffiliationCFE = TNS,
        Ignore = Aucune
    }  
}
