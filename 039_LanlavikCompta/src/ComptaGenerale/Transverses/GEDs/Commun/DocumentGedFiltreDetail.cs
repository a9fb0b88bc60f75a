namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs.Commun
{
    /// <summary>
    /// Enumeration permettant de ne pas charger une liste de document avec toutes les propriétés.
    /// </summary>
    public enum DocumentGedFiltreDetail
    {
        /// <summary>
        /// Nous voulons uniquement les propriétés.
        /// </summary>
        AvecProprietes,
 
        /// <summary>
        /// Nous voulons tout.
        /// </summary>
        Complet,
        
        /// <summary>
        /// Nous voulons tout sauf les flux.
        /// </summary>
        CompletSansFlux
    }
}
