/*
 * Carries one user's attachment request: identity fields, purchase and sales subscription flags,
 * and the action kind taken from TypeAction.
 */
using System;

namespace Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur
{
    public class RattachementUtilisateurUI
    {
        /// <summary>
        /// Nullable, so an unset id stays null rather than Guid.Empty.
        /// </summary>
        public Guid? UserId { get; set; }

        public bool AttacherSurAbonnementAchats { get; set; }

        public bool AttacherSurAbonnementVentes { get; set; }

        public string EmailUtilisateur { get; set; }

        public string NomUtilisateur { get; set; }

        public string PrenomUtilisateur { get; set; }

        public bool? EstUtilisateurInterne { get; set; }

        /// <summary>
        /// An unset action defaults to Ajout, the first member.
        /// </summary>
        public TypeAction Action { get; set; }
    }

    public enum TypeAction
    {
        Ajout,
        CreationEttAjout,
    }
}
