/*
 * Wraps a StructureVariable entity in a view that exposes seven typed properties: Libelle,
 * TypeVariable, Format, Liste, Reprise, Detail and VarPte. Each property has a static descriptor,
 * created once and shared by every instance of the view. Its getter and setter hand that
 * descriptor to the GetValue and SetValue methods inherited from EntityViewBase. The view declares
 * no backing fields of its own, so where a value is kept and what a set triggers are decided by
 * the base class, not here.
 */
using System.Windows;
using System.Xml.Serialization;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    public class StructureVariableView : EntityViewBase<StructureVariable>
    {
        /// <summary>
        /// Unlike the value descriptors below, this one takes no name and no value type; it only
        /// pairs the entity type with this view type. Nothing in this file reads it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<StructureVariable, StructureVariableView> StructureVariableViewInstance = new EntityInstanceProperty<StructureVariable, StructureVariableView>();
        
        /// <summary>
        /// The name string passed to each value descriptor equals the name of the property that
        /// uses it, here "Libelle". Its third type argument is the type the matching getter
        /// requests from GetValue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StructureVariable, StructureVariableView, string> LibelleProperty = new EntityValueProperty<StructureVariable, StructureVariableView, string>("Libelle");
        
        /// <summary>
        /// This is the only value descriptor in the file with a non-nullable type. TypeVariable
        /// therefore cannot report an absent value as null, as Format, Reprise and Detail can.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StructureVariable, StructureVariableView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable> TypeVariableProperty = new EntityValueProperty<StructureVariable, StructureVariableView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable>("TypeVariable");
        
        /// <summary>
        /// Format is a nullable double, so null is a separate state from 0.0.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StructureVariable, StructureVariableView, double?> FormatProperty = new EntityValueProperty<StructureVariable, StructureVariableView, double?>("Format");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StructureVariable, StructureVariableView, string> ListeProperty = new EntityValueProperty<StructureVariable, StructureVariableView, string>("Liste");
        
        /// <summary>
        /// Reprise and Detail below are nullable booleans, so each holds one of three states: true,
        /// false or null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StructureVariable, StructureVariableView, bool?> RepriseProperty = new EntityValueProperty<StructureVariable, StructureVariableView, bool?>("Reprise");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StructureVariable, StructureVariableView, bool?> DetailProperty = new EntityValueProperty<StructureVariable, StructureVariableView, bool?>("Detail");
        
        /// <summary>
        /// VarPte is a plain string descriptor named after its property, like Libelle and Liste.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<StructureVariable, StructureVariableView, string> VarPteProperty = new EntityValueProperty<StructureVariable, StructureVariableView, string>("VarPte");
        
        /// <summary>
        /// Both accessors go through the shared LibelleProperty descriptor rather than a field, so
        /// a read returns whatever the base class holds for that descriptor on this view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue<string>(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }
        
        /// <summary>
        /// The type argument given to GetValue repeats the enum type from TypeVariableProperty;
        /// changing one without the other would make them disagree.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable TypeVariable
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable>(TypeVariableProperty);
            }
            set
            {
                base.SetValue(TypeVariableProperty, value);
            }
        }
        
        /// <summary>
        /// Reads and writes pass the nullable double unchanged, so a null set here is handed to
        /// SetValue as null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public double? Format
        {
            get
            {
                return base.GetValue<double?>(FormatProperty);
            }
            set
            {
                base.SetValue(FormatProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Liste
        {
            get
            {
                return base.GetValue<string>(ListeProperty);
            }
            set
            {
                base.SetValue(ListeProperty, value);
            }
        }
        
        /// <summary>
        /// Reprise and Detail use separate descriptors, so setting one does not touch the other's
        /// value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? Reprise
        {
            get
            {
                return base.GetValue<bool?>(RepriseProperty);
            }
            set
            {
                base.SetValue(RepriseProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? Detail
        {
            get
            {
                return base.GetValue<bool?>(DetailProperty);
            }
            set
            {
                base.SetValue(DetailProperty, value);
            }
        }

        /// <summary>
        /// The last property follows the same pattern: string in, string out, through
        /// VarPteProperty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VarPte
        {
            get
            {
                return base.GetValue<string>(VarPteProperty);
            }
            set
            {
                base.SetValue(VarPteProperty, value);
            }
        }
    }
}
