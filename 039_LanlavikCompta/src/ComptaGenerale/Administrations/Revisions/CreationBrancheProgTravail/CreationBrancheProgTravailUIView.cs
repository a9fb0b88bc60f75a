/*
 * Describes one program-of-work branch being created, for the screen that edits it, through static
 * descriptors that hold Code, the selected sheet's code and id, Key and Libelle. The static
 * constructor builds each descriptor, sets Code's casing and the length limits, and attaches the
 * default-value and validation handlers once for all instances. A new entity gets a fresh Guid as
 * its Key. Validation calls ProgTravailRules.ControlerBrancheFeuille and hands the result to
 * CheckBusinessResult. The selected sheet's label is looked up from FeuilleTrvSelectionneeId
 * through ParamFeuilTrvDataProvider each time it is read.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravail
{
    /// <summary>
    /// Vue UI sur l’entité 'CreationBrancheProgTravailUI'.
    /// </summary>
    /// <remarks>
    /// Une vue définit les propriétés d’une entité ou d’un contrôleur qui seront
    /// affichées ou filtrées par les classes de présentation.
    /// </remarks>
    public class CreationBrancheProgTravailUIView : EntityViewBase<CreationBrancheProgTravailUI>
    {
        /// <summary>
        /// Descriptor for the view as a whole; its SetDefaultValues and Validating events carry the
        /// rules for creating and checking a branch.
        /// </summary>
        public static readonly EntityInstanceProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView> CreationBrancheProgTravailUIViewInstance;

        /// <summary>
        /// Each value descriptor backs the property of the same name below; the accessors read and
        /// write through it with GetValue and SetValue.
        /// </summary>
        public static readonly EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, string> CodeProperty;

        public static readonly EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, string> CodeFeuilleTrvSelectionneeProperty;

        public static readonly EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, Guid> FeuilleTrvSelectionneeIdProperty;

        public static readonly EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, Guid> KeyProperty;

        public static readonly EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, string> LibelleProperty;

        static CreationBrancheProgTravailUIView()
        {
            CreationBrancheProgTravailUIViewInstance = new EntityInstanceProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView>();
            // The string given to each descriptor is the exact name of the matching C# property,
            // so renaming a property means changing this string as well.
            CodeProperty = new EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, string>("Code");
            CodeFeuilleTrvSelectionneeProperty = new EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, string>("CodeFeuilleTrvSelectionnee");
            FeuilleTrvSelectionneeIdProperty = new EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, Guid>("FeuilleTrvSelectionneeId");
            KeyProperty = new EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, Guid>("Key");
            LibelleProperty = new EntityValueProperty<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView, string>("Libelle");

            // Code is forced to upper case, and both lengths are capped with ProgTravailRules
            // constants, the same class that validates the branch.
            CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            CodeProperty.MaxLength = ProgTravailRules.LongueurMaxCodeBranche;
            LibelleProperty.MaxLength = ProgTravailRules.LongueurMaxLibBranche;

            // The handlers are attached once to the static descriptor shared by every instance;
            // they work on the view carried by the event arguments.
            CreationBrancheProgTravailUIViewInstance.SetDefaultValues += CreationBrancheProgTravailUIViewInstance_SetDefaultValues;
            // Handlers are static and take the view from the event arguments, so the single
            // subscription serves every instance.
            CreationBrancheProgTravailUIViewInstance.Validating += CreationBrancheProgTravailUIViewInstance_Validating;
        }

        public CreationBrancheProgTravailUIView()
        {
            // The descriptor handlers are attached once in the static constructor.
        }

        /// <summary>
        /// Gets or sets a value indicating le type d'une branche.
        /// </summary>
        public ProgTrvBrancheType BrancheType { get; set; }

        /// <summary>
        /// Gets la feuille de travail selectionnée.
        /// </summary>
        private FeuilleTravail feuilleTravailSelectionnee
        {
            get
            {
                // No caching: each read resolves the sheet again from the current
                // FeuilleTrvSelectionneeId, so it follows changes to that id.
                return Module.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).GuidToFeuilleTravail(this.FeuilleTrvSelectionneeId);
            }
        }

        /// <summary>
        /// Gets le libelle de la feuille selectionnée
        /// </summary>
        [DependOn("FeuilleTrvSelectionneeId")]
        public string feuilleTravailSelectionneeLibelle
        {
            // When the lookup gives null, string.Empty is returned instead of null, so bindings
            // always get a string.
            get
            {
                string feuille = string.Empty;
                if (this.feuilleTravailSelectionnee != null)
                {
                    feuille = feuilleTravailSelectionnee.Libelle;
                }

                return feuille;
            }
        }

        public string Code
        {
            get
            {
                return GetValue<string>(CodeProperty);
            }
            set
            {
                SetValue<string>(CodeProperty, value);
            }
        }

        public string CodeFeuilleTrvSelectionnee
        {
            get
            {
                return GetValue<string>(CodeFeuilleTrvSelectionneeProperty);
            }
            set
            {
                SetValue<string>(CodeFeuilleTrvSelectionneeProperty, value);
            }
        }

        /// <summary>
        /// The id drives both the sheet lookup used for the label and the id passed to validation.
        /// </summary>
        public Guid FeuilleTrvSelectionneeId
        {
            get
            {
                return GetValue<Guid>(FeuilleTrvSelectionneeIdProperty);
            }
            set
            {
                SetValue<Guid>(FeuilleTrvSelectionneeIdProperty, value);
            }
        }

        /// <summary>
        /// Filled with a new Guid by the SetDefaultValues handler when the entity is created.
        /// </summary>
        public Guid Key
        {
            get
            {
                return GetValue<Guid>(KeyProperty);
            }
            set
            {
                SetValue<Guid>(KeyProperty, value);
            }
        }

        public string Libelle
        {
            get
            {
                return GetValue<string>(LibelleProperty);
            }
            set
            {
                SetValue<string>(LibelleProperty, value);
            }
        }

        private static void CreationBrancheProgTravailUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView> e)
        {
            // Guid.NewGuid gives every new branch its own key before the user types anything.
            e.NewEntity.Key = Guid.NewGuid();
        }

        private static void CreationBrancheProgTravailUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CreationBrancheProgTravailUI, CreationBrancheProgTravailUIView> e)
        {
            BusinessResult businessResult = new BusinessResult();

            if (e.EntityView.BrancheType.Equals(ProgTrvBrancheType.Feuille))
            {
                // The values of Code and Libelle are passed together with lambdas that read those
                // same properties from the view.
                businessResult = ProgTravailRules.ControlerBrancheFeuille(e.EntityView.Code, e.EntityView.Libelle, () => e.EntityView.Libelle, () => e.EntityView.Code, e.EntityView.FeuilleTrvSelectionneeId);
            }
            else
            {
                businessResult = ProgTravailRules.ControlerBrancheFeuille(e.EntityView.Code, e.EntityView.Libelle, () => e.EntityView.Libelle, () => e.EntityView.Code, e.EntityView.FeuilleTrvSelectionneeId);
            }
            // The view validated is the one in the event arguments, so the outcome of the rules is
            // reported on that instance.
            e.EntityView.CheckBusinessResult(businessResult);
        }
    }
}
