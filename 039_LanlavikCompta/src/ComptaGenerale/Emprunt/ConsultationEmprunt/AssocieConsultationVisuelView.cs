/*
 * Presents an associate's identifier, code, last name and first name as a view over the
 * AssocieConsultationVisuel entity. None of the four properties has a backing field of its own.
 * Each getter and setter passes a static descriptor to the inherited GetValue or SetValue, so
 * values are stored by whatever EntityViewBase does with those descriptors. Each descriptor is
 * built with a string equal to its property's name. A separate instance descriptor pairs the
 * entity type and this view type as a whole.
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
    ///  Vue de l'entité <see cref=" Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel "/>
    /// </summary>
    public class AssocieConsultationVisuelView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel>
    {



        /// <summary>
        /// Id de l'associé
        /// </summary>
        public System.Guid Id
        {

            // The value is read through IdProperty rather than a field, and IdProperty is declared
            // with System.Guid as its value type, matching the type argument passed here.
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue<System.Guid>(IdProperty, value); }

        }

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {

            get { return GetValue<string>(CodeProperty); }
            // The setter writes through the same descriptor the getter reads, so Code's get and
            // set always go through one key.
            set { SetValue<string>(CodeProperty, value); }

        }

        /// <summary>
        /// Nom
        /// </summary>
        public string Nom
        {

            get { return GetValue<string>(NomProperty); }
            set { SetValue<string>(NomProperty, value); }

        }

        /// <summary>
        /// Prénom
        /// </summary>
        public string Prenom
        {

            // The descriptor behind Prenom is named "Prenom" without the accent that the summary
            // uses, so keep that spelling in the descriptor string when renaming.
            get { return GetValue<string>(PrenomProperty); }
            set { SetValue<string>(PrenomProperty, value); }

        }


        /// <summary>
        /// This descriptor takes no property-name string, unlike the value descriptors below. It is
        /// typed with the entity and this view, so it stands for the view object itself rather than
        /// for one of its properties.
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView> AssocieConsultationVisuelViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView>();


        /// <summary>
        /// Description de la propriété "Id"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, System.Guid>("Id");


        /// <summary>
        /// Description de la propriété "Code"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, string> CodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, string>("Code");


        /// <summary>
        /// Description de la propriété "Nom"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, string> NomProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, string>("Nom");


        /// <summary>
        /// Description de la propriété "Prenom"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, string> PrenomProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView, string>("Prenom");







    }
}
