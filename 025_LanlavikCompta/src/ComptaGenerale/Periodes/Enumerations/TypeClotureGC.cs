namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Type de la clôture isavigne.
    /// </summary>
    public enum TypeClotureGC
    {
        /// <summary>
        /// Cloture de la comptabilité Classique.
        /// </summary>
        ComptaClassique = 0,

        /// <summary>
        /// Clôture de la comptabilité auxiliare.
        /// </summary>
        ComptaAuxiliaire = 1,

        /// <summary>
        /// Clôture lancée à l'ouverture d'un exercice depuis la gestion commerciale (licence de comptabilité auxiliaire) :
        /// sans écran, avec les paramètres par défaut.
        /// </summary>
        ClotureGC = 2,

        /// <summary>
        /// Clôture lancée à l'ouverture d'un exercice hors comptabilité auxiliaire : les écrans de clôture et de création sont affichés.
        /// </summary>
        ClotureImmo = 3,

        /// <summary>
        /// Clôture de calcul préalable (prebuild) : le suivi d'avancement l'indique.
        /// </summary>
        CalculPrebuild = 4,
    }
}
