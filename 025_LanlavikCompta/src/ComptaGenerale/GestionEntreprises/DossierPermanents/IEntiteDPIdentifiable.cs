using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Représente une entité identifiable du dossier permanent.
    /// </summary>
    public interface IEntiteDPIdentifiable
    {
        /// <summary>
        /// Nullable, so an entity that has not yet been given an identifier has no value here.
        /// </summary>
        Guid? Identifiant { get; set; }
    }
}
