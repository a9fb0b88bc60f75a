/*
 * Wraps a ParamGedDonneesPlaquette entity as a view, exposing each entity field through a static
 * descriptor whose length and nullability limits are set once in the static constructor.
 * CodeSectionPdf drives two computed properties, a brush and a tooltip, both obtained from
 * GedRulesVisuel and declared as dependent on that code. Two EnumBooleen properties convert the
 * nullable boolean fields for display and convert back on write, so the bool properties remain
 * what the entity holds.
 */
using System; 
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Media; 
 
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs; 
using Lanlavik.Data;
using Lanlavik.Windows.Data; 
using Lanlavik.Windows.Data.Internal; 
using Lanlavik.Windows.Data.PropertyDescription; 

namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{ 
	public class ParamGedDonneesPlaquetteView : EntityViewBase<ParamGedDonneesPlaquette>	
	{
        [DependOnAttribute("CodeSectionPdf")]
        public SolidColorBrush ApparenceCodeSectionPdf
        {
            // Recomputed on every read from the code and Module. Nothing is cached, so the brush
            // always reflects the current values.
            get { return GedRulesVisuel.ApparenceCodeSection(CodeSectionPdf, Module); }    
        }

        [DependOnAttribute("CodeSectionPdf")]
        public string ContenuToolTipCodeSectionPdf
        {
            // Reading the tooltip calls ApparenceCodeSectionPdf, so the brush is recomputed each
            // time the tooltip is built.
            get { return GedRulesVisuel.ContenuToolTipCodeSection(CodeSectionPdf, ApparenceCodeSectionPdf); }
        }

        #region Propriétés virtuelles de conversion

        #region EnumConfirmationUtilisateur

        /// <summary>
        /// Registered under the name of the virtual property, with no options. The getter below
        /// never reads this slot: the displayed value always comes from ConfirmationUtilisateur.
        /// </summary>
        public static readonly ViewBase<ParamGedDonneesPlaquette>.ViewValueProperty<ParamGedDonneesPlaquetteView,
            EnumBooleen?> EnumConfirmationUtilisateurProperty = new
            ViewBase<ParamGedDonneesPlaquette>.ViewValueProperty
            <ParamGedDonneesPlaquetteView, EnumBooleen?>("EnumConfirmationUtilisateur"
            , ViewPropertyOptions.None
            );

        /// <summary>
        /// The string must match the wrapper property's name. Renaming ConfirmationUtilisateur
        /// means updating this attribute too, and the same applies to the other DependOn strings.
        /// </summary>
        [DependOnAttribute("ConfirmationUtilisateur")]
        public EnumBooleen? EnumConfirmationUtilisateur
        {
            get
            {
                return EnumBooleenHelper.BoolVersEnumBooleen(this.ConfirmationUtilisateur);
            }
            set
            {
                // Keeps the enum in the view's own slot first, then pushes the converted bool into
                // the entity field, which is the value the getter reads back.
                this.SetValue(EnumConfirmationUtilisateurProperty, value);
                this.ConfirmationUtilisateur = EnumBooleenHelper.EnumBooleenVersBool(value);
            }
        }
        #endregion

        #region EnumDossierPermanent

        public static readonly ViewBase<ParamGedDonneesPlaquette>.ViewValueProperty<ParamGedDonneesPlaquetteView,
            EnumBooleen?> EnumDossierPermanentProperty = new
            ViewBase<ParamGedDonneesPlaquette>.ViewValueProperty
            <ParamGedDonneesPlaquetteView, EnumBooleen?>("EnumDossierPermanent"
            , ViewPropertyOptions.None 
            );

        /// <summary>
        /// The display value is derived on every read from EstDossierPermanent.
        /// </summary>
        [DependOnAttribute("EstDossierPermanent")]
        public EnumBooleen? EnumDossierPermanent
        {
            get
            {
                return EnumBooleenHelper.BoolVersEnumBooleen(EstDossierPermanent);
            }
            set
            {
                // Unlike EnumConfirmationUtilisateur, this setter writes only the bool;
                // EnumDossierPermanentProperty is declared but never set.
                EstDossierPermanent = EnumBooleenHelper.EnumBooleenVersBool(value);
            }
        }

        #endregion

        #endregion

        #region Propriétés de l'entité

        /// <summary>
        /// Descriptor tying this view type to its entity type, alongside the field descriptors
        /// below.
        /// </summary>
        public static readonly EntityInstanceProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView> ParamGedDonneesPlaquetteViewInstance =
            new EntityInstanceProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView>();

        /// <summary>
        /// Each descriptor is keyed by the entity field name passed as a string. The wrapper
        /// properties below read and write only through these keys.
        /// </summary>
        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string> CodeSectionPdfProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string>("CodeSectionPdf");

        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string> CodeSectionPublicationProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string>("CodeSectionPublication");

        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, EnumTypeAction?> ActionProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, EnumTypeAction?>("Action");

        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, bool?> ConfirmationUtilisateurProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, bool?>("ConfirmationUtilisateur");

        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string> ProprieteProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string>("Propriete");

        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string> MotsClesProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string>("MotsCles");

        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, bool?> EstDossierPermanentProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, bool?>("EstDossierPermanent");

        public static readonly EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string> TypeDocProperty =
            new EntityValueProperty<ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView, string>("TypeDoc");

        /// <summary>
        /// Runs once, before the type is first used, so these limits are shared by every instance.
        /// Changing them affects every view of this entity.
        /// </summary>
        static ParamGedDonneesPlaquetteView()
        {
            // The three free-text fields share one maximum, ParamGedRules.LongueurMaximaleLibelle.
            ProprieteProperty.MaxLength = ParamGedRules.LongueurMaximaleLibelle;
            MotsClesProperty.MaxLength = ParamGedRules.LongueurMaximaleLibelle;
            TypeDocProperty.MaxLength = ParamGedRules.LongueurMaximaleLibelle;

            // Six of the eight field descriptors accept null. CodeSectionPublication and MotsCles
            // are not flagged here.
            CodeSectionPdfProperty.IsNullable = true;
            ActionProperty.IsNullable = true;
            ConfirmationUtilisateurProperty.IsNullable = true;
            ProprieteProperty.IsNullable = true;
            EstDossierPermanentProperty.IsNullable = true;
            TypeDocProperty.IsNullable = true;
        }

        /// <summary>
        /// Holds no backing field; the value lives behind CodeSectionPdfProperty. A set here is
        /// what the two DependOn-marked display properties are declared to follow.
        /// </summary>
        public string CodeSectionPdf
        {
            get { return GetValue(CodeSectionPdfProperty); }
            set { SetValue(CodeSectionPdfProperty, value); }
        }

        public string CodeSectionPublication
        {
            get { return GetValue(CodeSectionPublicationProperty); }
            set { SetValue(CodeSectionPublicationProperty, value); }
        }

        public EnumTypeAction? Action
        {
            get { return GetValue(ActionProperty); }
            set { SetValue(ActionProperty, value); }
        }

        /// <summary>
        /// A nullable bool allows three states: true, false or null. EnumConfirmationUtilisateur
        /// reads from and writes to this property.
        /// </summary>
        public bool? ConfirmationUtilisateur
        {
            get { return GetValue(ConfirmationUtilisateurProperty); }
            set { SetValue(ConfirmationUtilisateurProperty, value); }
        }

        public string Propriete
        {
            get { return GetValue(ProprieteProperty); }
            set { SetValue(ProprieteProperty, value); }
        }

        public string MotsCles
        {
            get { return GetValue(MotsClesProperty); }
            set { SetValue(MotsClesProperty, value); }
        }

        /// <summary>
        /// Written by the EnumDossierPermanent setter, which converts the enum back to a nullable
        /// bool.
        /// </summary>
        public bool? EstDossierPermanent
        {
            get { return GetValue(EstDossierPermanentProperty); }
            set { SetValue(EstDossierPermanentProperty, value); }
        }

        public string TypeDoc
        {
            get { return GetValue(TypeDocProperty); }
            set { SetValue(TypeDocProperty, value); }
        }

        #endregion

        /// <summary>
        /// Adds nothing to the base construction. The entity-backed values are reached through the
        /// descriptors rather than through fields set here.
        /// </summary>
        public ParamGedDonneesPlaquetteView()
        {
        }
    }
} 
