/*
 * Declares designer schema pieces for settings input elements. Attribute classes derive from
 * StringAttribute and may fill AutorizedValues in their parameterless constructor. Element classes
 * add their named attributes to Attributes when constructed. Each named attribute constructor runs
 * the parameterless one before setting Name. The view classes are mostly empty subclasses of the
 * designer view bases; a few expose a Documentation text read from ApplicationResources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Transformer.Paml.Designer;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class AddressTypeEnumAttribute : StringAttribute
    {
        public AddressTypeEnumAttribute()
        {
            // Keeps an enum member when it has no BrowsableAttribute (null gives true) or when its
            // Browsable is true. A member marked [Browsable(false)] is left out. The remaining
            // members are added by name as strings.
            AutorizedValues.AddRange(Common.ApplicationParametree.Commun.EnumerationHelperBrameRio.GetValues<PostalAddressControlDisplayModes>(p => Common.ApplicationParametree.Commun.EnumerationHelperBrameRio.TryGetAttribute<PostalAddressControlDisplayModes, BrowsableAttribute>(p)?.Browsable ?? true).Select(n => n.ToString()));
        }
        /// <summary>
        /// Chaining to this() fills the authorized values before Name is set, so the named and
        /// unnamed forms offer the same list.
        /// </summary>
        public AddressTypeEnumAttribute(String name)
            :
                this()
        {
            this.Name = name;
        }
    }

    public class AddressInputSettingElementView<TElement> : InputSettingBaseTypeView<TElement>
    where TElement : AddressInputSettingElement
    {
    }

    public class AddressTypeEnumAttributeView : StringAttributeView
    {
    }

    public class DetailDataGridElementView : GroupBoxElementView<GroupBoxElement>
    {
    }

    /// <summary>
    /// Control editor or viewer.
    /// </summary>
    /// <remarks>
    /// Container editor containing TargetGrid attribute.
    /// </remarks>
    public class DetailDataGridElement : GroupBoxElement
    {
        public DetailDataGridElement()
        {
            // TargetGrid is a plain StringAttribute with no authorized values set here.
            this.Attributes.Add(new StringAttribute("TargetGrid"));
        }
    }

    public class ExtendedBoolInputSettingElementView<TElement> : BoolInputSettingTypeView<TElement>
    where TElement : ExtendedBoolInputSettingElement
    {
    }

    public class ExtendedBoolInputSettingElement : BoolInputSettingType, IInputSettingElement
    {
        public ExtendedBoolInputSettingElement()
        {
            // The only attribute added here is FlowDirection, restricted by
            // FlowDirectionEnumAttribute.
            this.Attributes.Add(new FlowDirectionEnumAttribute("FlowDirection"));
        }
    }
    public class FlowDirectionEnumAttribute : StringAttribute
    {
        public FlowDirectionEnumAttribute()
        {
            // Two fixed values, listed by hand rather than read from an enum.
            this.AutorizedValues.Add("LeftToRight");
            this.AutorizedValues.Add("RightToLeft");
        }
        public FlowDirectionEnumAttribute(String name)
            :
                this()
        {
            this.Name = name;
        }
    }

    public class FlowDirectionEnumAttributeView : StringAttributeView
    {
    }

    /// <summary>
    /// Control editor or viewer.
    /// </summary>
    /// <remarks>
    /// Input attribute containing Format attribute.
    /// </remarks>
    public class FormatedDateInputSettingElement : TextBaseInputSettingType, IInputSettingElement
    {
        public FormatedDateInputSettingElement()
        {
            // Format uses FormatDateStringAttribute, which adds no authorized values.
            this.Attributes.Add(new FormatDateStringAttribute("Format"));
        }
    }
    public class FormatDateStringAttribute : StringAttribute
    {
        public FormatDateStringAttribute()
        {
        }
        /// <summary>
        /// Unlike its sibling attributes, this one hands the name to the base constructor instead
        /// of assigning Name after this().
        /// </summary>
        public FormatDateStringAttribute(System.String name)
            :
                base(name)
        {
        }
    }

    public class FormatedDateInputSettingElementView<TElement> : TextBaseInputSettingTypeView<TElement>
    where TElement : FormatedDateInputSettingElement
    {
        public string Documentation
        {
            get
            {
                // The resource is looked up on every get, and nothing is cached.
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.FormatDateInputSettingElementDocumentation");
            }
        }
    }

    public class FormatDateStringAttributeView : StringAttributeView
    {
        public string Documentation
        {
            get
            {
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.FormatDateStringAttributeDocumentation");
            }
        }
    }

    /// <summary>
    /// Element d'entrée d'un attribut hérité de InputSettingBaseType contenant InputMode
    /// </summary>
    public class DynamicEntityListMultiInputSettingElement : InputSettingBaseType, IInputSettingElement
    {
        public DynamicEntityListMultiInputSettingElement()
        {
            // Adds six named attributes: three with enum-restricted types and three plain strings.
            this.Attributes.Add(new ListDisplayModeEnumAttribute("DisplayMode"));
            this.Attributes.Add(new ListInputModeEnumAttribute("InputMode"));
            this.Attributes.Add(new StringAttribute("Kind"));
            this.Attributes.Add(new StringAttribute("ListId"));
            this.Attributes.Add(new ListSearchModeEnumAttribute("SearchMode"));
            this.Attributes.Add(new SelectionModeEnumAttribute("SelectionMode"));
        }
    }

	public class DynamicEntityListMultiInputSettingElementView<TElement> : InputSettingBaseTypeView<TElement>
		where TElement : DynamicEntityListMultiInputSettingElement
	{
	}

    public class CompteInputSettingElement : InputSettingBaseType, IInputSettingElement
    {
        public CompteInputSettingElement()
        {
            // Attribute names come from the PamlDescription.CompteInputSetting members instead of
            // string literals.
            this.Attributes.Add(new CompteDebutAttribute(Common.ApplicationParametree.Commun.PamlDescription.CompteInputSetting.CompteDebut));
            this.Attributes.Add(new CompteFinAttribute(Common.ApplicationParametree.Commun.PamlDescription.CompteInputSetting.CompteFin));
            this.Attributes.Add(new CaractereCompletionEnumAttribute(Common.ApplicationParametree.Commun.PamlDescription.CompteInputSetting.CaractereCompletion));
        }
    }
    public class CompteDebutAttribute : StringAttribute
    {
        public CompteDebutAttribute()
        {
        }
        public CompteDebutAttribute(System.String name)
            :
                this()
        {
            this.Name = name;
        }
    }
    public class CompteFinAttribute : StringAttribute
    {
        public CompteFinAttribute()
        {
        }
        public CompteFinAttribute(System.String name)
            :
                this()
        {
            this.Name = name;
        }
    }
    public class CaractereCompletionEnumAttribute : StringAttribute
    {
        public CaractereCompletionEnumAttribute()
        {
            // Labels come from EnumerationHelper.ObtenirLibellesEnumere for
            // EnumCaractereCompletionCompte, with no Browsable filter as in
            // AddressTypeEnumAttribute.
            this.AutorizedValues.AddRange(EnumerationHelper.ObtenirLibellesEnumere<Common.ApplicationParametree.Commun.EnumCaractereCompletionCompte>());
        }
        public CaractereCompletionEnumAttribute(System.String name) : this()
        {
            this.Name = name;
        }
    }

    public class CompteInputSettingElementView<TElement> : InputSettingBaseTypeView<TElement>
    	where TElement : CompteInputSettingElement
    {
    }

    public class CompteDebutAttributeView : StringAttributeView
    {
    }

	public class CompteFinAttributeView : StringAttributeView
	{
	}

    public class CaractereCompletionEnumAttributeView : StringAttributeView
    {
        public string Documentation
        {
            get
            {
                // Same per-get resource lookup as the other Documentation properties, under its
                // own key.
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.CaractereCompletionEnumAttributeDocumentation");
            }
        }
    }
}
