/*
 * Exposes a general ledger account, meaning its identifier, account number, folder identifier and
 * client domain, as a view over the CompteGeneral entity. Every property is a thin wrapper: the
 * getter calls the inherited GetValue and the setter calls SetValue, each passing the static
 * EntityValueProperty built with that property's name. An instance descriptor typed with the
 * entity and this view stands for the view as a whole.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.ComponentModel;
using Lanlavik;
using System.Xml.Serialization;
using System.Dynamic;
using IP = Lanlavik.CFGIP;
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    ///  Vue de l'entité <see cref=" Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral "/>
    /// </summary>
    public class CompteGeneralView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral>
    {
        /// <summary>
        /// Identifiant unique du Compte général.
        /// </summary>
        public System.Guid Id
        {
            // The value is read through IdProperty, whose value type is System.Guid, matching this
            // call.
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue<System.Guid>(IdProperty, value); }
        }

        /// <summary>
        /// Compte.
        /// </summary>
        public string Compte
        {
            // The account number is a string, in contrast to the Guid identifiers, and it is keyed
            // by the descriptor named "Compte".
            get { return GetValue<string>(CompteProperty); }
            set { SetValue<string>(CompteProperty, value); }
        }

        /// <summary>
        /// Identifiant unique du dossier.
        /// </summary>
        public System.Guid DossierId
        {
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue<System.Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// Identifiant du domaine client.
        /// </summary>
        public int IdDomaine
        {
            // The client domain is held as an int under the descriptor "IdDomaine", the same name
            // and type used for the domain in CompteEmpruntView.
            get { return GetValue<int>(IdDomaineProperty); }
            set { SetValue<int>(IdDomaineProperty, value); }
        }

        /// <summary>
        /// This descriptor is built without a property-name string because it describes the whole
        /// CompteGeneralView over CompteGeneral, not a single value.
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView> CompteGeneralViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView>();

        /// <summary>
        /// Description de la propriété "Id"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, System.Guid>("Id");

        /// <summary>
        /// Description de la propriété "Compte"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, string> CompteProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, string>("Compte");

        /// <summary>
        /// Description de la propriété "DossierId"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, System.Guid>("DossierId");

        /// <summary>
        /// Description de la propriété "IdDomaine"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, int> IdDomaineProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.CompteGeneral, CompteGeneralView, int>("IdDomaine");



    }
}
