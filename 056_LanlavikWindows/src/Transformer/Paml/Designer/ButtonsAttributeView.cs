#if CLIENT
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Buttons dans le designer Paml</para>
    /// <para>EN : Attribute Buttons for Paml designer representation</para>
    /// </summary>
    public class ButtonsAttributeView : StringAttributeView<ButtonsAttribute>
    {
        /// <summary>
        /// <para>FR : Représentation de l'attribut Buttons dans le designer Paml</para>
        /// <para>EN : Attribute Buttons for Paml designer representation</para>
        /// </summary>
        public static new readonly EntityInstanceProperty<ButtonsAttributeView> ButtonsAttributeViewInstance = new EntityInstanceProperty<ButtonsAttributeView>();

        private ControlDescriptor _lookupControlDescriptor;

        protected override void UpdateValuesFromValue()
        {
            BeginEdit();
            if(Values == null)
            {
                Values = new List<string>();
            }

            if (Value != null)
            {
                Values.Clear();
                var splittedValues = Value.Split(',');
                foreach (var splittedValue in splittedValues)
                {
                    if (!this.IsRestrictedValue || (AutorizedValues != null && AutorizedValues.Contains(splittedValue.Trim())))
                    {
                        Values.Add(splittedValue.Trim());
                    }
                }
            }
            else
            {
                Values.Clear();
            }
        }

        protected override void UpdateValueFromValues()
        {
            BeginEdit();
            if(Values != null && Values.Any())
            {

                var resultValue = string.Empty;
                foreach (var value in Values)
                {
                    if (resultValue.IsEmpty())
                    {
                        resultValue = value;
                    }
                    else
                    {
                        resultValue = resultValue + "," + value;    
                    }
                }
                Value = resultValue;
            }
            else
            {
                IsDefaultValue = true;
            }
        }

        /// <summary>
        /// Récupère ou défini le descripteur du contrôle pour la lookup
        /// </summary>
        public override ControlDescriptor LookupControlDescriptor
        {
            get
            {
                if (_lookupControlDescriptor == null)
                {
                    FormDescriptor formDesc = new FormDescriptor();
                    DisplayDataTextColumn textColumn = new DisplayDataTextColumn
                    {
                        Header = "Values",
                        Binding = new System.Windows.Data.Binding("Value"),
                    };
                    QueryManager.SetIsFilter(textColumn, true);
                    formDesc.Columns.Add(textColumn);
                    
                    _lookupControlDescriptor = formDesc;
                }
                return _lookupControlDescriptor;
            }
        }

        public override LookupSelectionMode LookupSelectionMode
        {
            get
            {
                return LookupSelectionMode.Extended;
            }
        }

        static ButtonsAttributeView()
        {
            //On applique la méthode permettant l'initialisation des paramètres de la lookup
            StringAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
        }

        private static void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<UIValueParam> e)
        {
            var senderEntityView = sender as ButtonsAttributeView;
            e.Params.AutorizedValues = senderEntityView.AutorizedValues;
        }

        public ButtonsAttributeView()
        {
        }
    }
}
#endif
