namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
    /// <summary>
    /// Identifiants des lignes du détail des échéances d'un emprunt en consultation.
    /// </summary>
    public enum EnumIdentifiantDetailEcheanceConsultationEmprunt
    {
        /// <summary>
        /// Echéances comptabilisées.
        /// </summary>
        EcheancesComptabilisees,

        /// <summary>
        /// Echéances prévues.
        /// </summary>
        EcheancesPrevues,

        /// <summary>
        /// Ecarts entre échéances comptabilisées et prévues.
        /// </summary>
        Ecarts
    }
}
