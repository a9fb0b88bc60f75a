/*
 * Exposes a loan account, meaning its identifier, client domain, folder reference, capital account
 * and a link to its characteristics, as a view over the CompteEmprunt entity. The scalar
 * properties read and write through the inherited GetValue and SetValue, each keyed by a static
 * EntityValueProperty named after the property. The characteristics link is different: it is
 * declared with EntityReferenceProperty, and its type arguments carry both the referenced entity,
 * CaracteristiqueCompteEmprunt, and the view type it is exposed as. It is also read-only here.
 * Unlike the other views in this namespace, this class declares no instance descriptor.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.ComponentModel;
using Lanlavik;
using System.Xml.Serialization;
using System.Dynamic;
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    ///  Vue de l'entité <see cref=" Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt "/>
    /// </summary>
    public class CompteEmpruntView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt>
    {
        /// <summary>
        /// Identifiant.
        /// </summary>
        public System.Guid Id
        {
            // The value goes through IdProperty, which is declared with System.Guid as its value
            // type.
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue<System.Guid>(IdProperty, value); }
        }

        /// <summary>
        /// Identifiant du domaine client.
        /// </summary>
        public int IdDomaine
        {
            // The client domain is an int while the folder and account identifiers are Guids, so
            // the descriptor is typed int to match.
            get { return GetValue<int>(IdDomaineProperty); }
            set { SetValue<int>(IdDomaineProperty, value); }
        }

        /// <summary>
        /// Référence du dossier.
        /// </summary>
        public System.Guid DossierId
        {
            // DossierId is stored under the descriptor string "DossierId", which matches this
            // property name.
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue<System.Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// Référence aux caractéristiques de l'emprunt.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.CaracteristiqueCompteEmpruntView CaracteristiqueCompteEmprunt
        {
            // This property has no setter, so the linked characteristics cannot be replaced
            // through it. The value comes back already typed as CaracteristiqueCompteEmpruntView,
            // as declared by the reference descriptor's last type argument, rather than as the raw
            // entity.
            get { return GetValue<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.CaracteristiqueCompteEmpruntView>(CaracteristiqueCompteEmpruntProperty); }
        }

        /// <summary>
        /// Compte capital.
        /// </summary>
        public string CompteCapital
        {
            // The capital account is handled as a plain string value, keyed by
            // CompteCapitalProperty.
            get { return GetValue<string>(CompteCapitalProperty); }
            set { SetValue<string>(CompteCapitalProperty, value); }
        }

        /// <summary>
        /// Description de la propriété "Id"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, System.Guid>("Id");

        /// <summary>
        /// Description de la propriété "IdDomaine"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, int> IdDomaineProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, int>("IdDomaine");

        /// <summary>
        /// Description de la propriété "DossierId"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, System.Guid>("DossierId");

        /// <summary>
        /// Description de la propriété "CaracteristiqueCompteEmprunt"
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, Lanlavik.Compta.ComptaGenerale.Emprunt.CaracteristiqueCompteEmprunt, Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.CaracteristiqueCompteEmpruntView> CaracteristiqueCompteEmpruntProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, Lanlavik.Compta.ComptaGenerale.Emprunt.CaracteristiqueCompteEmprunt, Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.CaracteristiqueCompteEmpruntView>("CaracteristiqueCompteEmprunt");

        /// <summary>
        /// Description de la propriété "CompteCapital"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, string> CompteCapitalProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt, CompteEmpruntView, string>("CompteCapital");



    }
}
