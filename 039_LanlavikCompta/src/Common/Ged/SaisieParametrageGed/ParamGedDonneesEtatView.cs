/*
 * Exposes one GED parameter-state row to data binding. It holds nine entity-backed fields that are
 * read and written through registered descriptors, two enum wrappers over the nullable booleans,
 * and a computed colour and tooltip for each of the three section codes. The field initializers
 * create the static descriptors, and the static constructor then sets length limits and
 * nullability on them before any instance uses them. The computed cell values read the stored
 * accessors and the inherited Module, hand them to GedRulesVisuel, and use DependOn to name the
 * stored field each one reads.
 */
namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Donnée nécessaire à l'affichage de l'état de la paramétrage de la GED
    /// </summary>
    public class ParamGedDonneesEtatView : EntityViewBase<ParamGedDonneesEtat>
    {
        /// <summary>
        /// Descriptor for the enum wrapper over ConfirmationUtilisateur, registered as a view-level
        /// value with no options; the wrapper property reads and writes the boolean field, not this
        /// descriptor.
        /// </summary>
        public readonly static ViewBase<ParamGedDonneesEtat>.ViewValueProperty<ParamGedDonneesEtatView, Lanlavik.Compta.Common.EnumBooleen?> EnumConfirmationUtilisateurProperty =
            new ViewBase<ParamGedDonneesEtat>.ViewValueProperty<ParamGedDonneesEtatView, Lanlavik.Compta.Common.EnumBooleen?>("EnumConfirmationUtilisateur", ViewPropertyOptions.None);
        /// <summary>
        /// Same pairing as above, for the enum wrapper over EstDossierPermanent.
        /// </summary>
        public readonly static ViewBase<ParamGedDonneesEtat>.ViewValueProperty<ParamGedDonneesEtatView, Lanlavik.Compta.Common.EnumBooleen?> EnumDossierPermanentProperty =
            new ViewBase<ParamGedDonneesEtat>.ViewValueProperty<ParamGedDonneesEtatView, Lanlavik.Compta.Common.EnumBooleen?>("EnumDossierPermanent", ViewPropertyOptions.None);

        /// <summary>
        /// Instance-level descriptor linking the ParamGedDonneesEtat entity type to this view type;
        /// unlike the field descriptors it carries no field name.
        /// </summary>
        public readonly static EntityInstanceProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView> ParamGedDonneesEtatViewInstance =
            new EntityInstanceProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView>();
        /// <summary>
        /// Each entity descriptor names its field with a string equal to the C# property below, so
        /// a rename must change the property, this string and the matching DependOn strings
        /// together or they stop matching.
        /// </summary>
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string> CodeSectionPdfProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string>("CodeSectionPdf");
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string> CodeSectionBellatroOfficeProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string>("CodeSectionBellatroOffice");
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string> CodeSectionPublicationProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string>("CodeSectionPublication");
        /// <summary>
        /// Action is a nullable enum, so null stays distinct from every EnumTypeAction member.
        /// </summary>
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, Lanlavik.Compta.Common.EnumTypeAction?> ActionProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, Lanlavik.Compta.Common.EnumTypeAction?>("Action");
        /// <summary>
        /// ConfirmationUtilisateur and EstDossierPermanent are stored as bool?; their enum forms
        /// are derived from them and not stored.
        /// </summary>
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, bool?> ConfirmationUtilisateurProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, bool?>("ConfirmationUtilisateur");
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string> ProprieteProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string>("Propriete");
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string> MotsClesProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string>("MotsCles");
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, bool?> EstDossierPermanentProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, bool?>("EstDossierPermanent");
        public readonly static EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string> TypeDocProperty =
            new EntityValueProperty<ParamGedDonneesEtat, ParamGedDonneesEtatView, string>("TypeDoc");

        /// <summary>
        /// Runs once before the type is first used and after all static field initializers, so
        /// every descriptor it configures already exists.
        /// </summary>
        static ParamGedDonneesEtatView()
        {
            // Only the three free-text fields get a length limit, and all three share one
            // constant, so changing LongueurMaximaleLibelle moves the limit for Propriete,
            // MotsCles and TypeDoc at once; the section codes get no limit here.
            ParamGedDonneesEtatView.ProprieteProperty.MaxLength = Lanlavik.Compta.ComptaGenerale.Transverses.GEDs.ParamGedRules.LongueurMaximaleLibelle;
            ParamGedDonneesEtatView.MotsClesProperty.MaxLength = Lanlavik.Compta.ComptaGenerale.Transverses.GEDs.ParamGedRules.LongueurMaximaleLibelle;
            ParamGedDonneesEtatView.TypeDocProperty.MaxLength = Lanlavik.Compta.ComptaGenerale.Transverses.GEDs.ParamGedRules.LongueurMaximaleLibelle;

            // All nine entity fields are marked nullable, which matches the nullable types of
            // Action and the two booleans, so none of them is required at this level.
            ParamGedDonneesEtatView.CodeSectionPdfProperty.IsNullable = true;
            ParamGedDonneesEtatView.CodeSectionBellatroOfficeProperty.IsNullable = true;
            ParamGedDonneesEtatView.CodeSectionPublicationProperty.IsNullable = true;
            ParamGedDonneesEtatView.ActionProperty.IsNullable = true;
            ParamGedDonneesEtatView.ConfirmationUtilisateurProperty.IsNullable = true;
            ParamGedDonneesEtatView.ProprieteProperty.IsNullable = true;
            ParamGedDonneesEtatView.MotsClesProperty.IsNullable = true;
            ParamGedDonneesEtatView.EstDossierPermanentProperty.IsNullable = true;
            ParamGedDonneesEtatView.TypeDocProperty.IsNullable = true;
        }

        /// <summary>
        /// Apparence de la cellule 'CodeSectionPdf'
        /// </summary>
        [DependOn("CodeSectionPdf")]
        public SolidColorBrush ApparenceCodeSectionPdf
        {
            get
            {
                // Combines the code with the inherited Module; DependOn lists only the code, so a
                // Module change is not declared as affecting this value.
                return GedRulesVisuel.ApparenceCodeSection(this.CodeSectionPdf, this.Module);
            }
        }

        /// <summary>
        /// ToolTip de la cellule 'CodeSectionPdf'
        /// </summary>
        [DependOn("CodeSectionPdf")]
        public string ContenuToolTipCodeSectionPdf
        {
            get
            {
                // Passes the brush from ApparenceCodeSectionPdf instead of repeating the colour
                // rules, so the tooltip follows the colour the cell shows; each read evaluates
                // that getter again.
                return GedRulesVisuel.ContenuToolTipCodeSection(this.CodeSectionPdf, this.ApparenceCodeSectionPdf);
            }
        }

        /// <summary>
        /// Apparence de la cellule 'CodeSectionBellatroOffice'
        /// </summary>
        [DependOn("CodeSectionBellatroOffice")]
        public SolidColorBrush ApparenceCodeSectionBellatroOffice
        {
            get
            {
                // Same rule as the PDF section: the colour is derived from the code and Module,
                // and it refreshes only when CodeSectionBellatroOffice changes.
                return GedRulesVisuel.ApparenceCodeSection(this.CodeSectionBellatroOffice, this.Module);
            }
        }

        /// <summary>
        /// ToolTip de la cellule 'CodeSectionBellatroOffice'
        /// </summary>
        [DependOn("CodeSectionBellatroOffice")]
        public string ContenuToolTipCodeSectionBellatroOffice
        {
            get
            {
                // Same pattern as the PDF tooltip, fed by the CodeSectionBellatroOffice brush.
                return GedRulesVisuel.ContenuToolTipCodeSection(this.CodeSectionBellatroOffice, this.ApparenceCodeSectionBellatroOffice);
            }
        }

        /// <summary>
        /// Apparence de la cellule 'CodeSectionPublication'
        /// </summary>
        [DependOn("CodeSectionPublication")]
        public SolidColorBrush ApparenceCodeSectionPublication
        {
            get
            {
                // Same colour rule, applied to the publication section code with the same Module.
                return GedRulesVisuel.ApparenceCodeSection(this.CodeSectionPublication, this.Module);
            }
        }

        /// <summary>
        /// ToolTip de la cellule 'CodeSectionPublication'
        /// </summary>
        [DependOn("CodeSectionPublication")]
        public string ContenuToolTipCodeSectionPublication
        {
            get
            {
                // Tooltip for the publication cell, built from the code and the brush computed
                // just above.
                return GedRulesVisuel.ContenuToolTipCodeSection(this.CodeSectionPublication, this.ApparenceCodeSectionPublication);
            }
        }

        /// <summary>
        /// GET/SET pour le champ 'EnumConfirmationUtilisateur'
        /// </summary>
        [DependOn("ConfirmationUtilisateur")]
        public Lanlavik.Compta.Common.EnumBooleen? EnumConfirmationUtilisateur
        {
            get
            {
                // Converts the stored bool? through EnumBooleenHelper on every read; nothing is
                // cached, so the value tracks ConfirmationUtilisateur.
                return Lanlavik.Compta.Common.EnumBooleenHelper.BoolVersEnumBooleen(this.ConfirmationUtilisateur);
            }
            set
            {
                // Writes through the ConfirmationUtilisateur setter, so the stored field and its
                // descriptor receive the change; the enum form has no storage of its own.
                this.ConfirmationUtilisateur = Lanlavik.Compta.Common.EnumBooleenHelper.EnumBooleenVersBool(value);
            }
        }

        /// <summary>
        /// GET/SET pour le champ 'EnumDossierPermanent'
        /// </summary>
        [DependOn("EstDossierPermanent")]
        public Lanlavik.Compta.Common.EnumBooleen? EnumDossierPermanent
        {
            get
            {
                // Derived on each read from EstDossierPermanent, just as the confirmation wrapper
                // is derived from its boolean.
                return Lanlavik.Compta.Common.EnumBooleenHelper.BoolVersEnumBooleen(this.EstDossierPermanent);
            }
            set
            {
                // Goes through the EstDossierPermanent setter, so setting either this enum or the
                // boolean changes the same stored value.
                this.EstDossierPermanent = Lanlavik.Compta.Common.EnumBooleenHelper.EnumBooleenVersBool(value);
            }
        }

        /// <summary>
        /// Accessors over the base view's storage, keyed by descriptor; the nullability set in the
        /// static constructor is attached to that descriptor.
        /// </summary>
        public string CodeSectionPdf
        {
            get { return this.GetValue<string>(CodeSectionPdfProperty); }
            set { this.SetValue<string>(CodeSectionPdfProperty, value); }
        }

        public string CodeSectionBellatroOffice
        {
            get { return this.GetValue<string>(CodeSectionBellatroOfficeProperty); }
            set { this.SetValue<string>(CodeSectionBellatroOfficeProperty, value); }
        }

        public string CodeSectionPublication
        {
            get { return this.GetValue<string>(CodeSectionPublicationProperty); }
            set { this.SetValue<string>(CodeSectionPublicationProperty, value); }
        }

        /// <summary>
        /// Getter and setter use the nullable enum type, matching the descriptor's declared type.
        /// </summary>
        public Lanlavik.Compta.Common.EnumTypeAction? Action
        {
            get { return this.GetValue<Lanlavik.Compta.Common.EnumTypeAction?>(ActionProperty); }
            set { this.SetValue<Lanlavik.Compta.Common.EnumTypeAction?>(ActionProperty, value); }
        }

        /// <summary>
        /// Backing field for EnumConfirmationUtilisateur; the DependOn on that wrapper names this
        /// property.
        /// </summary>
        public bool? ConfirmationUtilisateur
        {
            get { return this.GetValue<bool?>(ConfirmationUtilisateurProperty); }
            set { this.SetValue<bool?>(ConfirmationUtilisateurProperty, value); }
        }

        /// <summary>
        /// Propriete, MotsCles and TypeDoc are the three fields whose descriptors carry
        /// LongueurMaximaleLibelle as MaxLength.
        /// </summary>
        public string Propriete
        {
            get { return this.GetValue<string>(ProprieteProperty); }
            set { this.SetValue<string>(ProprieteProperty, value); }
        }

        public string MotsCles
        {
            get { return this.GetValue<string>(MotsClesProperty); }
            set { this.SetValue<string>(MotsClesProperty, value); }
        }

        /// <summary>
        /// Backing field for EnumDossierPermanent; the DependOn on that wrapper names this
        /// property.
        /// </summary>
        public bool? EstDossierPermanent
        {
            get { return this.GetValue<bool?>(EstDossierPermanentProperty); }
            set { this.SetValue<bool?>(EstDossierPermanentProperty, value); }
        }

        /// <summary>
        /// Last of the three length-limited free-text fields, nullable like the rest.
        /// </summary>
        public string TypeDoc
        {
            get { return this.GetValue<string>(TypeDocProperty); }
            set { this.SetValue<string>(TypeDocProperty, value); }
        }
    }
}
