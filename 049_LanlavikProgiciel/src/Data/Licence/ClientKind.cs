namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Type de client d'une licence.
    /// </summary>
    public enum ClientKind
    {
        /// <summary>
        /// Client final.
        /// </summary>
        Customer,

        /// <summary>
        /// Entreprise.
        /// </summary>
        Entreprise,

        /// <summary>
        /// Cabinet d'expertise comptable.
        /// </summary>
        Cea,

        /// <summary>
        /// Client d'un distributeur.
        /// </summary>
        DistributorClientGp,

        /// <summary>
        /// Licence de simulation.
        /// </summary>
        Simulation,

        /// <summary>
        /// École.
        /// </summary>
        School,

        /// <summary>
        /// Enseignant.
        /// </summary>
        Enseignant,

        /// <summary>
        /// Étudiant.
        /// </summary>
        Student,

        /// <summary>
        /// Back-office.
        /// </summary>
        BackOffice
    }
}
