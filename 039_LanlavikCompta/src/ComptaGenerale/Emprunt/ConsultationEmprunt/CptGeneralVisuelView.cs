/*
 * Exposes a general account's identifier, account code and label as a view over the
 * CptGeneralVisuel entity. Each property forwards to the inherited GetValue or SetValue with a
 * static descriptor whose string matches the property name. An instance descriptor pairs the
 * entity type with this view type.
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
    ///  Vue de l'entité <see cref=" Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel "/>
    /// </summary>
    public class CptGeneralVisuelView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel>
    {


        /// <summary>
        /// The instance descriptor is placed before the properties here, but it is static. Static
        /// fields are initialized when the type is first used, so its position relative to the
        /// instance accessors makes no difference to them.
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView> CptGeneralVisuelViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView>();



        /// <summary>
        /// Identifiant unique du compte général
        /// </summary>
        public System.Guid Id
        {

            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue<System.Guid>(IdProperty, value); }

        }

        /// <summary>
        /// Compte
        /// </summary>
        public string Cpt
        {

            // The account code property is named Cpt, and its descriptor string is "Cpt" as well,
            // not "Compte". Keep the two in step if either changes.
            get { return GetValue<string>(CptProperty); }
            set { SetValue<string>(CptProperty, value); }

        }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        public string Libelle
        {

            // The label is read and written through LibelleProperty, a string-typed descriptor
            // named "Libelle".
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }

        }





        /// <summary>
        /// Description de la propriété "Id"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView, System.Guid>("Id");


        /// <summary>
        /// Description de la propriété "Cpt"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView, string> CptProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView, string>("Cpt");


        /// <summary>
        /// Description de la propriété "Libelle"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView, string> LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CptGeneralVisuel, CptGeneralVisuelView, string>("Libelle");






    }
}
