/*
 * Presents a loan category filter entry, an enum identifier plus a display label, as a view over
 * the CategorieFiltreConsultationVisuel entity. Both properties store nothing themselves. Each
 * forwards to the inherited GetValue or SetValue with a static descriptor named after the
 * property, and an instance descriptor ties the entity type to this view type.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.ComponentModel;
using Lanlavik;
using System.Xml.Serialization;
using System.Dynamic;





namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    ///  Vue de l'entité <see cref=" Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel "/>
    /// </summary>
    public class CategorieFiltreConsultationVisuelView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel>
    {



        /// <summary>
        /// Id unique de la catégorie liée à un numéro d'enum
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt Id
        {

            // The identifier is an EnumCategorieEmprunt member, not a Guid, so one category
            // corresponds to one enum value. IdProperty is declared with the same enum as its
            // value type so that this typed call and the descriptor agree.
            get { return GetValue<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt>(IdProperty); }
            set { SetValue<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt>(IdProperty, value); }

        }

        /// <summary>
        /// Libelle de la catégorie
        /// </summary>
        public string Libelle
        {

            // The label is read through LibelleProperty, whose descriptor string "Libelle" matches
            // this property's name.
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }

        }


        /// <summary>
        /// This is the instance-level descriptor for this view, built without a property name. It
        /// mirrors the one declared in the other views of this namespace.
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel, CategorieFiltreConsultationVisuelView> CategorieFiltreConsultationVisuelViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel, CategorieFiltreConsultationVisuelView>();


        /// <summary>
        /// Description de la propriété "Id"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel, CategorieFiltreConsultationVisuelView, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel, CategorieFiltreConsultationVisuelView, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt>("Id");


        /// <summary>
        /// Description de la propriété "Libelle"
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel, CategorieFiltreConsultationVisuelView, string> LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.CategorieFiltreConsultationVisuel, CategorieFiltreConsultationVisuelView, string>("Libelle");






    }
}
