/*
 * Pairs a user's Guid with their home-chart type in a plain holder with no serialization
 * attributes.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
    public class PrefUtilisateurCollaboratif
    {
        #region Properties

        public Guid UtilisateurId { get; set; }

        public Enumerations.TypeGraphiqueAccueil TypeGraphiqueAccueil { get; set; }

        #endregion
    }
}
