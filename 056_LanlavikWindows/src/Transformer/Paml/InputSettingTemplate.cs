using System.Globalization;
using System.Windows.Controls;
using System.Xml;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Class which allows to transform the PAML input setting in a set of XAML controls which permit to input data in the screen.
	/// </summary>
	public abstract class InputSettingTemplate : InputSettingTemplateBase<PamlToXamlTransformer>
	{
		/// <summary>
		/// Determines if node is this PAML input setting.
		/// </summary>
		/// <param name="node">The node to match with this PAML input setting</param>
		/// <returns>True if node is this PAML input setting, false otherwise</returns>
		protected abstract bool Match(XmlNode node);

		/// <summary>
		/// Transform the PAML input to a XAML control.
		/// </summary>
		/// <param name="node">The node which corresponds to this PAML input setting</param>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input</param>
		/// <param name="valueNode">The node which contains all bindings properties </param>
		protected abstract void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode);

		/// <summary>
		/// Transform the PAML input column to a XAML control.
		/// </summary>
		/// <param name="node">The node which corresponds to this PAML input setting</param>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input column</param>
		/// <param name="valueNode">The node which contains all bindings properties </param>
		protected abstract void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode);

		/// <summary>
		/// Write the independant label to the XAML result based on the node and the valueNode linked
		/// </summary>
		/// <param name="node">The input setting node from which to generate the label</param>
		/// <param name="valueNode">The node containing the values for writing the label</param>
		protected void WriteIndependantLabel(XmlNode node, XmlNode valueNode)
		{
			// The element is opened first so every property written below lands on this text
			// block; the closing write at the end must pair with it.
			PamlHelper.WriteStartElement<ExtendedTextBlock>(Transformer, "i");
			this.WriteLabelProperty(node, valueNode, ExtendedTextBlock.TextProperty.Name);
			PamlHelper.WriteProperty(Transformer, ExtendedTextBlock.TextAlignmentProperty.Name, System.Windows.TextAlignment.Right.ToString());

			PamlHelper.WriteProperty(Transformer, node, "LabelWrapping", ExtendedTextBlock.TextWrappingProperty.Name);

			// A LabelDecoration of "Normal" writes nothing, so the text block keeps its default
			// decorations.
			if (node != null && node.Attributes["LabelDecoration"] != null && node.Attributes["LabelDecoration"].Value != "Normal")
			{
				PamlHelper.WriteProperty(Transformer, ExtendedTextBlock.TextDecorationsProperty.Name, node.Attributes["LabelDecoration"].Value);
			}

			PamlHelper.WriteProperty(Transformer, node, "LabelWeight", ExtendedTextBlock.FontWeightProperty.Name);
			PamlHelper.WriteProperty(Transformer, node, "LabelStyle", ExtendedTextBlock.FontStyleProperty.Name);
			PamlHelper.WriteProperty(Transformer, node, "LabelForeground", ExtendedTextBlock.ForegroundProperty.Name);
			PamlHelper.WriteProperty(Transformer, node, "LabelWidth", ExtendedTextBlock.WidthProperty.Name);

			PamlHelper.WriteAccessibilityProperty(Transformer, node);
		    PamlHelper.SetPamlPathProperty(Transformer, node);

			PamlHelper.WriteEndElement(Transformer);
		}

		/// <summary>
		/// Write a label property based on provided node or valueNode. The PAML node represents the input setting, and valueNode is always the same and extracted from declarations.PAML.xml.
		/// </summary>
		/// <param name="node">The input setting node</param>
		/// <param name="valueNode">The input setting value node</param>
		/// <param name="labelXamlPropertyName">The name of the label XAML property to set</param>
		protected void WriteLabelProperty(XmlNode node, XmlNode valueNode, string labelXamlPropertyName)
		{
			// An explicit Label on the node wins over the DefaultLabel of the value node; with
			// neither present, no label property is written at all.
			if (node.Attributes["Label"] != null)
			{
				PamlHelper.WriteProperty(Transformer, labelXamlPropertyName, node.Attributes["Label"].Value);
			}
			else if (valueNode != null && valueNode.Attributes["DefaultLabel"] != null)
			{
				PamlHelper.WriteProperty(Transformer, labelXamlPropertyName, valueNode.Attributes["DefaultLabel"].Value);
			}
		}

		#region Override Template methods

		/// <summary>
		/// Transforms the node when it is this PAML input setting.
		/// </summary>
		/// <param name="node">The node to transform</param>
		/// <returns>True if node has been handled as this PAML input setting, false otherwise</returns>
		public sealed override bool Transform(XmlNode node)
		{
			// Returning false lets another template try the same node.
			if (!Match(node))
			{
				//Do not transform
				return false;
			}

			// A setting declared directly under the input settings block is only registered with
			// the transformer for later use and produces no XAML here.
			XmlNode parentNode = node.ParentNode;
			if (parentNode.Name == PamlLanguage.InputSettings)
			{
			    Transformer.AddOrReplaceSetting(node);
                //Do not generate XAML
				return true;
			}

            // Climbs the ancestors until an input or an input column is found, so a setting nested
            // at any depth still attaches to its owner.
            while (parentNode != null && parentNode.Name != PamlLanguage.Input && parentNode.Name != PamlLanguage.InputColumn)
            {
                parentNode = parentNode.ParentNode;
            }

            // With no input or input column among the ancestors the node is reported as unhandled.
            if (parentNode != null)
			{
				if (parentNode.Name == PamlLanguage.Input)
				{
                    TransformToInputInternal(node, parentNode);
				}
				else if (parentNode.Name == PamlLanguage.InputColumn)
				{
					//This InputSetting is a InputColumn ChildNode
                    TransformToInputColumnInternal(node, parentNode);
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Transform the PAML input to a XAML control.
		/// </summary>
		/// <param name="node">The node which corresponds to this PAML input setting</param>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input</param>
		protected void TransformToInputInternal(XmlNode node, XmlNode parentNode)
		{
			// Retrieve right value node
			// PAML node obtained in declarations.paml
			XmlNode valueNode = parentNode["Input.Value"] != null ? parentNode["Input.Value"]["Value"] : null;

			// Horizontal is the default, so an input with a label but no LabelOrientation gets its
			// label written beside the control.
			string labelOrientation = "Horizontal";
			//If label is not Internal
			if (!this.LabelIsInternal)
			{
                //If there is a label property in parent node 
				//Or there is a node value (based on declaration.paml) and its has a property DefaultLabel
                if ((parentNode.Attributes["Label"] != null && !string.IsNullOrEmpty(parentNode.Attributes["Label"].Value))
			        || (valueNode != null && valueNode.Attributes["DefaultLabel"] != null && !string.IsNullOrEmpty(valueNode.Attributes["DefaultLabel"].Value)))
				{
				    // The orientation is read only when a non-empty label exists; otherwise it
				    // stays Horizontal and no label or panel is written.
				    if (parentNode.Attributes["LabelOrientation"] != null)
					{
						labelOrientation = parentNode.Attributes["LabelOrientation"].Value;
					}

					// Any orientation other than these two writes no label, yet the control is
					// still written below.
					switch (labelOrientation)
					{
						case "Horizontal":
							this.WriteIndependantLabel(parentNode, valueNode);
							break;
						case "Vertical":
							// The panel opened here stays open around the control written below
							// and is closed after it, so the label stacks above the control.
							PamlHelper.WriteStartElement<StackPanel>(Transformer, null);
							PamlHelper.WriteProperty(Transformer, StackPanel.OrientationProperty.Name, Orientation.Vertical.ToString());
							PamlHelper.WritePanelProperties(Transformer, parentNode);

							this.WriteIndependantLabel(parentNode, valueNode);
							break;
					}
				}
			}

			//We transform the PAML node into a XAML control which allows to input data
            this.TransformToInput(node, parentNode, valueNode);

            // Must match the condition that opened the vertical panel; an unlabelled input never
            // sets labelOrientation to Vertical, so no unmatched close is written.
            if (!this.LabelIsInternal && labelOrientation == "Vertical")
			{
				PamlHelper.WriteEndElement(Transformer);
			}
		}

		/// <summary>
		/// Transform the PAML input column to a XAML control.
		/// </summary>
		/// <param name="node">The node which corresponds to this PAML input setting</param>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input column</param>
		protected void TransformToInputColumnInternal(XmlNode node, XmlNode parentNode)
		{
			// A column without an InputColumn.Value child passes a null value node, so overrides
			// must handle null.
			XmlNode valueNode = parentNode["InputColumn.Value"] != null ? parentNode["InputColumn.Value"]["Value"] : null;
			this.TransformToInputColumn(node, parentNode, valueNode);
		}

		/// <summary>
		/// Write the common column properties (width, accessibility, header, name and footer total).
		/// </summary>
		/// <param name="parentNode">The parent node which corresponds to the associated PAML input column</param>
		/// <param name="valueNode">The node which contains all bindings properties </param>
		protected void WriteColumnProperties(XmlNode parentNode, XmlNode valueNode)
		{
			PamlHelper.WriteProperty(Transformer, parentNode, "Width", DataGridColumn.WidthProperty.Name);
			PamlHelper.WriteAccessibilityProperty(Transformer, parentNode);

			// Header uses the same precedence as the label: explicit Label first, then
			// DefaultLabel.
			if (parentNode.Attributes["Label"] != null)
			{
				PamlHelper.WriteProperty(Transformer, DataGridColumn.HeaderProperty.Name, parentNode.Attributes["Label"].Value);
			}
			else if (valueNode != null && valueNode.Attributes["DefaultLabel"] != null)
			{
				PamlHelper.WriteProperty(Transformer, DataGridColumn.HeaderProperty.Name, valueNode.Attributes["DefaultLabel"].Value);
			}

			// Takes the grandparent of the column as the grid; this assumes columns sit inside a
			// columns container under the grid.
			XmlNode gridNode = parentNode.ParentNode.ParentNode;
			XmlNode gridNameAttribute = gridNode.Attributes["Name"];
			bool displayFooterTotal = false;
			if (parentNode.Attributes["DisplayFooterTotal"] != null)
			{
				// Only the exact lowercase "true" turns the footer total on; "True" is treated as
				// false.
				displayFooterTotal = string.Equals(parentNode.Attributes["DisplayFooterTotal"].Value, "true", System.StringComparison.Ordinal);
			}

			//A named column is needed for column groups and footer totals
			if (gridNameAttribute != null && (parentNode.Attributes["ColumnGroupId"] != null || displayFooterTotal))
			{
				// Counts all child nodes, comments included, that precede this column, giving its
				// position in the container.
				int columnIndex = 0;
				foreach (XmlNode column in parentNode.ParentNode.ChildNodes)
				{
					if (column == parentNode)
					{
						break;
					}

					columnIndex++;
				}

				// "Column" is used when the value node or its Id is missing.
				string columnId = "Column";
				if (valueNode != null)
				{
					XmlNode idAttribute = valueNode.Attributes["Id"];
					if (idAttribute != null)
					{
						columnId = idAttribute.Value;
					}
				}

				// E.g. grid "Orders", Id "Order.Amount", index 2 gives "OrdersOrder.Amount2", then
				// "OrdersOrder_Amount2" after the dot replacement.
				string columnName = gridNameAttribute.Value + columnId + columnIndex.ToString(CultureInfo.CurrentCulture);
				// Dots are replaced because they cannot appear in an x:Name.
				columnName = columnName.Replace('.', '_');
				PamlHelper.WriteProperty(Transformer, "x:Name", columnName);
			}

			PamlHelper.WriteProperty(Transformer, parentNode, "DisplayFooterTotal", "AutoDisplayTotal");
			// IndexedName is written as the Uid with the "x" prefix.
			PamlHelper.WriteProperty(Transformer, parentNode, "IndexedName", System.Windows.UIElement.UidProperty.Name, "x");
		}

		/// <summary>
		/// Indicate if input setting label is display in XAML control defined in this PAML input setting.
		/// </summary>
		public virtual bool LabelIsInternal => false;

		#endregion Override Template methods

		#region Write Common Properties

		/// <summary>
		/// Writes input properties from Projet.Xams\src\Paml\Declarations.PAML.xml file from LanlavikPaml Definitions assembly
		/// </summary>
		/// <param name="settingNode">The input setting node</param>
		/// <param name="parentNode">The parent input node</param>
		protected virtual void WriteInputProperties(XmlNode settingNode, XmlNode parentNode = null)
		{
			//Properties directly set on ExtendedTextBox
		}

		/// <summary>
		/// Writes input column properties from Projet.Xams\src\Paml\Declarations.PAML.xml
		/// </summary>
		/// <param name="settingNode">The input setting node</param>
		/// <param name="parentNode">The parent input node</param>
		protected virtual void WriteInputColumnProperties(XmlNode settingNode, XmlNode parentNode)
		{
			// Both nodes are required here, unlike WriteInputProperties where the parent is
			// optional.
			if (settingNode == null)
			{
				throw new System.ArgumentNullException(nameof(settingNode));
			}

			if (parentNode == null)
			{
				throw new System.ArgumentNullException(nameof(parentNode));
			}

			if (parentNode.Attributes["HeaderTextWrapping"] != null)
			{
				PamlHelper.WriteProperty(Transformer, PamlLanguage.HeaderTextWrapping, parentNode.Attributes["HeaderTextWrapping"].Value);
			}
		}

		#endregion
	}
}
