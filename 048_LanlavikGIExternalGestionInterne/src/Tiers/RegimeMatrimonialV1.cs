namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Régimes matrimoniaux.
    /// </summary>
    public enum RegimeMatrimonialV1
    {
        /// <summary>
        /// Communauté de meuble acquets.
        /// </summary>
        CommunauteMeubleAcquets,
        /// <summary>
        /// Communauté réduite aux acquests.
        /// </summary>
        CommunauteReduiteAcquets,
        /// <summary>
        /// Communauté universelle.
        /// </summary>
        CommunauteUniverselle,
        /// <summary>
        /// Participation aux acquets.
        /// </summary>
        ParticipationAcquets,
        /// <summary>
        /// Séparation de biens.
        /// </summary>
        SeparationBiens,
        CommunautaireAvecAvenant = CommunauteMeubleAcquets,
        CommunautaireReduiteAuxAcquets = CommunauteReduiteAcquets,
        CommunautaireReduiteAuxSansAvenant = CommunauteUniverselle,
        Participatif = ParticipationAcquets,
        Separatiste = SeparationBiens
    }
}
