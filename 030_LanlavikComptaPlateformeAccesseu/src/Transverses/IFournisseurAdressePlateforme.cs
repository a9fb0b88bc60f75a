using System;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    /// <summary>
    /// Interface pour fournir un service d'identifier l'environnement plateforme en cours.
    /// </summary>
    public interface IFournisseurAdressePlateforme
    {
        /// <summary>
        /// Obtient l'adresse de la plateforme à appeler
        /// </summary>
        String Adresse { get; }

        /// <summary>
        /// Retourne TRUE si l'adresse de la plateforme correspond à la Plateforme de Prod, FALSE sinon
        /// </summary>
        Boolean EstAdresseProd();
    }
}
