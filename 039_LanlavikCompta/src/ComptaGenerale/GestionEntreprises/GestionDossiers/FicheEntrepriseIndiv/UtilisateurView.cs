using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
    /// Vue sur l'entité <see cref="Utilisateur"/>.
    /// </summary>
    public class UtilisateurView : EntityViewBase<Utilisateur>
    {
        /// <summary>
        /// Vue sur l'entité <see cref="Utilisateur"/>, elle même.
        /// </summary>
        public static readonly EntityInstanceProperty<Utilisateur, UtilisateurView> UtilisateurViewInstance = new EntityInstanceProperty<Utilisateur, UtilisateurView>();

        /// <summary>
        /// Propriété "Id".
        /// </summary>
        public static readonly EntityValueProperty<Utilisateur, UtilisateurView, Guid> IdProperty = new EntityValueProperty<Utilisateur, UtilisateurView, Guid>("Id");

        /// <summary>
        /// Propriété "Identification".
        /// </summary>
        public static readonly EntityReferenceProperty<Utilisateur, UtilisateurView, IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationProperty = new EntityReferenceProperty<Utilisateur, UtilisateurView, IdentificationUtilisateur, IdentificationUtilisateurView>("Identification");

        /// <summary>
        /// Propriété "Roles".
        /// </summary>
        public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Guid> RolesProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Guid>("Roles");

        /// <summary>
        /// Propriété "Applications".
        /// </summary>
        public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Application> ApplicationsProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Application>("Applications");

        /// <summary>
        /// Propriété "RolesEntreprise".
        /// </summary>
        public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEntrepriseProperty = new EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView>("RolesEntreprise");

        /// <summary>
        /// Propriété "RolesEtablissement".
        /// </summary>
        public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEtablissementProperty = new EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView>("RolesEtablissement");

        /// <summary>
        /// Accès à la propriété "Id".
        /// </summary>
        public Guid Id
        {
            // Reads and writes go through the static IdProperty descriptor, so the "Id" name in
            // that descriptor must match the entity member it maps.
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Accès à la propriété "Identification".
        /// </summary>
        public IdentificationUtilisateurView Identification
        {
            // No setter: the view returned wraps the referenced identification, and replacing it
            // is done on that view, not here.
            get { return GetValue(IdentificationProperty); }
        }

        /// <summary>
        /// Accès à la propriété "Roles".
        /// </summary>
        public IList<Guid> Roles
        {
            // Roles holds only role identifiers as Guid values; the matching role objects are
            // exposed through RolesEntreprise and RolesEtablissement.
            get { return GetValue(RolesProperty); }
            set { SetValue(RolesProperty, value); }
        }

        /// <summary>
        /// Accès à la propriété "Applications".
        /// </summary>
        public IList<Application> Applications
        {
            get { return GetValue(ApplicationsProperty); }
            set { SetValue(ApplicationsProperty, value); }
        }

        /// <summary>
        /// Accès à la propriété "RolesEntreprise".
        /// </summary>
        public ListView<RoleEntrepriseView> RolesEntreprise
        {
            // Read-only list view built by the base class from the "RolesEntreprise" member; items
            // are RoleEntrepriseView wrappers, not the raw entities.
            get { return GetValue(RolesEntrepriseProperty); }
        }

        /// <summary>
        /// Accès à la propriété "RolesEtablissement".
        /// </summary>
        public ListView<RoleEntrepriseView> RolesEtablissement
        {
            // Uses the same RoleEntreprise and RoleEntrepriseView types as RolesEntreprise but
            // maps the separate "RolesEtablissement" member, so the two lists are distinct.
            get { return GetValue(RolesEtablissementProperty); }
        }
    }
}
