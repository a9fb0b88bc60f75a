using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Transformer.Base;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Template de transformation d'un noeud du type ComputedField.InputSetting en noeud du type Input.
	/// </summary>
	public class ComputedFieldInputSettingTemplate : InputSettingTemplate
    {
		#region Fields
		/// <summary>
		/// Valeur utilisée pour indexer l'élément. L'Indexed Name est important pour le Ressource Manager dans le cas de gabarit générant des contrôles à l'identique.
		/// </summary>
		private int _indexNameCount;
		#endregion Fields

		#region Properties
		/// <summary>
		/// Permet d'indiquer si le template à transformer possède un label interne (cad défini dans le composant lui même). Par défaut renvoi false.
		/// </summary>
		/// <value>
		///   <c>true</c> si le control possède un label interne; sinon, <c>false</c>. Par défaut false.
		/// </value>
		/// <remarks>
		/// Cette propriété est utilisée dans le Paml au Workspace.
		/// </remarks>
		public override bool LabelIsInternal
		{
			// This template writes its own label with AjouterLabel. For that reason it reports the
			// label as internal.
			get
			{
				return true;
			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Méthode de filtre des noeuds à transformer selon ce template.
		/// </summary>
		/// <param name="node">Noeud XML à transformer.</param>
		/// <returns>
		/// True est le noeud correspond au critère du template. False sinon.
		/// </returns>
		protected override bool Match(System.Xml.XmlNode node)
		{
			// This is an ordinal, case-sensitive match on the full node name.
			return string.Equals(node.Name, PamlDescription.ComputedField.InputSetting);
		}

        /// <summary>
        /// Transforme le template en paml de structure pour un InputSetting.
        /// </summary>
        /// <param name="node">Noeud XML structure.</param>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="valueNode">Noeud valeur optionnelle.</param>
        protected override void TransformToInput(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            // Restart the suffix counter for each InputSetting. Every call to
            // ClonerNoeudSansAttribut then takes the next value, so the clones made here are named
            // _C1, _C2 and so on in the order they are written.
            _indexNameCount = 1;
            bool isVerticalOrientation = node.Attributes[PamlDescription.ComputedField.Orientation] != null && String.Equals(node.Attributes[PamlDescription.ComputedField.Orientation].Value, PamlDescription.General.Vertical);

	        if (parentNode.Attributes[PamlDescription.General.Label] != null)
	        {
                this.AjouterLabel(parentNode);	        
	        }

	        if (isVerticalOrientation)
	        {
                PamlHelper.WriteStartElement<StackPanel>(Transformer);
                // The panel gets a copy of the parent without Accessibility, Height and MaxHeight.
                // Rights and height then apply to the inner controls and not to the wrapper. For
                // example, an IndexedName of "Taux" becomes "Taux_C1" here, which keeps its
                // resource key apart from the controls written after it.
                PamlHelper.WritePanelProperties(Transformer, ClonerNoeudSansAttribut(parentNode, new List<string> { PamlDescription.General.Accessibility, FrameworkElement.HeightProperty.Name, FrameworkElement.MaxHeightProperty.Name }, _indexNameCount++));
	        }

            // The read-only computed control is always written first. The overridable one follows
            // it inside the same panel, so a vertical stack shows the computed value above the
            // override.
            ChoisirComposantAffichagePourInput(node, parentNode, false, valueNode);
            
	        if (VerifierSiOverridable(node))
	        {
                ChoisirComposantAffichagePourInput(node, parentNode, true, valueNode);
	        }

	        if (isVerticalOrientation)
	        {
                PamlHelper.WriteEndElement(Transformer);
	        }
        }
		
		/// <summary>
		/// Transforme le template en paml de structure pour un InputSetting.
		/// </summary>
		/// <param name="node">Noeud XML structure.</param>
		/// <param name="parentNode">The parent node.</param>
		/// <param name="valueNode">Noeud valeur optionnelle.</param>
		protected override void TransformToInputColumn(System.Xml.XmlNode node, XmlNode parentNode, XmlNode valueNode)
		{
			EnumTypeDonnee? typeDonneeAAfficher = ObtenirTypeDonneeAAfficher(node);
			XmlNode noeudColonneForcable = null;

			if (VerifierSiOverridable(node))
			{
				// Clone the column before the rights attributes are removed below. The overridable
				// column therefore keeps Accessibility and CellAccessibility, and only the
				// computed column loses them.
				noeudColonneForcable = parentNode.Clone();
				// Insert the clone before the original so that it has a place in the document
				// tree, like the original column.
				parentNode.ParentNode.InsertBefore(noeudColonneForcable, parentNode);
			}

			//On ne doit pas gérer les droits sur les colonnes éditables.
			SupprimerAttribut(parentNode, new List<string>() { PamlDescription.General.Accessibility, PamlDescription.General.CellAccessibility });

			this.ChoisirComposantAffichagePourInputColumn(typeDonneeAAfficher, false, node, valueNode);
			this.WriteColumnProperties(parentNode, valueNode);
			this.WriteInputColumnProperties(node, parentNode);
			this.Transformer.SetPamlPathProperty(parentNode);
			// Closes the column opened by ChoisirComposantAffichagePourInputColumn. That method
			// leaves its element open so that the column properties can be added here.
			// ChoisirComposantAffichagePourInput is different and closes its own element.
			this.Transformer.WriteEndElement();

			if (noeudColonneForcable != null)
			{//Si on est en mode surchargeable

				// No value node is passed here. The checkbox and date override columns are
				// therefore bound only through OverrideValue and not to the computed value.
				this.ChoisirComposantAffichagePourInputColumn(typeDonneeAAfficher, true, node);
				this.Transformer.SetPamlPathProperty(noeudColonneForcable);

				if (noeudColonneForcable.Attributes[PamlDescription.General.Label] != null)
				{
					string texteLabel = noeudColonneForcable.Attributes[PamlDescription.General.Label].Value;
					if (!String.IsNullOrEmpty(texteLabel))
					{
						// Only a non-empty label is rewritten, so the override column header can
						// differ from the computed column header. A missing or empty label is left
						// unchanged.
						noeudColonneForcable.Attributes[PamlDescription.General.Label].Value = texteLabel.Replace(PamlDescription.ComputedField.TexteColonneATransformer, PamlDescription.ComputedField.TexteColonneRemplacement);
					}
				}
				this.WriteColumnProperties(noeudColonneForcable, valueNode);
				this.WriteInputColumnProperties(node, noeudColonneForcable);
				this.Transformer.WriteEndElement();
			}
		}

		/// <summary>
		/// Mise en place du contrôle d'affichage d'une colonne en mode InputColumn en fonction du type de donnée soit la colonne surchargeable soit non.
		/// </summary>
		/// <param name="typeDonnee">Type de la donnée à afficher.</param>
		/// <param name="estForcable">Valeur indiquant si la colonne est surchargeable.</param>
		/// <param name="node">Noeud XML du contrôle ComputedField.</param>
		/// <param name="valueNode">Le noeud valeur du InputSetting.</param>
		private void ChoisirComposantAffichagePourInputColumn(EnumTypeDonnee? typeDonnee, bool estForcable, XmlNode node, XmlNode valueNode = null)
		{
			if (typeDonnee.HasValue)
			{
				switch (typeDonnee.Value)
				{
					case EnumTypeDonnee.Bool:
						//3 états pour un booleen forcable
						//2 états pour un non forcable
						this.Transformer.WriteStartElement<ExtendedDataGridCheckBoxColumn>("i");

						if (valueNode != null)
						{
							this.Transformer.WriteValueProperty(new ValuePropertyName(PamlDescription.General.Binding), valueNode);
						}

						if (estForcable)
						{
							// Three states let a forced boolean also mean "not forced", which is
							// the null state.
							this.Transformer.WriteProperty(Microsoft.Windows.Controls.DataGridCheckBoxColumn.IsThreeStateProperty.Name, PamlDescription.General.True);
							this.Transformer.WriteProperty(node, PamlDescription.ComputedField.OverrideValue, PamlDescription.General.Binding);
						}
						else
						{
							DesactiverComposant();
						}
						break;
					case EnumTypeDonnee.Decimal:
						AjouterChampDeSaisiePourInputColumn(estForcable, node, valueNode);
						// The format is written after the text column is opened, so it applies to
						// that column.
						GererFormat(node);
						break;
					case EnumTypeDonnee.Date:
					case EnumTypeDonnee.DateTime:
						//2 états pour une date forcable, un datepicker avec calendrier et une textgrid sans calendrier.
						//1 état pour une date non forcable 
						this.Transformer.WriteStartElement<ExtendedDataGridDatePickerColumn>("i");

						// The calendar button appears only on the editable override column. The
						// computed column shows the date without a picker.
						this.Transformer.WriteProperty(ExtendedDataGridDatePickerColumn.ShowCalendarButtonProperty.Name, estForcable ? PamlDescription.General.True : PamlDescription.General.False);
						if (valueNode != null)
						{
							this.Transformer.WriteValueProperty(new ValuePropertyName(PamlDescription.General.Binding), valueNode);
						}

						if (estForcable)
						{
							this.Transformer.WriteProperty(node, PamlDescription.ComputedField.OverrideValue, PamlDescription.General.Binding);
						}
						else
						{
							DesactiverComposant();
						}
						break;
					default:
						AjouterChampDeSaisiePourInputColumn(estForcable, node, valueNode);
						break;
				}
			}
			else
			{
				this.AjouterChampDeSaisiePourInputColumn(estForcable, node, valueNode);
			}
		}

		/// <summary>
		/// Mise en place du contrôle d'affichage d'une colonne DataGridTextColumn en mode InputColumn (champ de saisie texte).
		/// </summary>
		/// <param name="estForcable">Valeur indiquant si la colonne est surchargeable.</param>
		/// <param name="node">Noeud XML du contrôle ComputedField.</param>
		/// <param name="valueNode">Le noeud valeur du InputSetting.</param>
		private void AjouterChampDeSaisiePourInputColumn(bool estForcable, XmlNode node, XmlNode valueNode)
		{
			this.Transformer.WriteStartElement<ExtendedDataGridTextColumn>("i");
			this.Transformer.WriteValueProperty(new ValuePropertyName(PamlDescription.General.Binding) { MaxLengthPropertyName = TextBox.MaxLengthProperty.Name }, valueNode);

			if (!estForcable)
			{
				DesactiverComposant();
			}
			else
			{
				this.Transformer.WriteProperty(node, PamlDescription.ComputedField.OverrideValue, PamlDescription.General.Binding);
			}
		}

		/// <summary>
		/// Mise en place du contrôle d'affichage en fonction du type de donnée soit la colonne surchargeable soit non.
		/// </summary>
		/// <param name="node">Noeud XML du contrôle ComputedField.</param>
		/// <param name="parentNode">The parent node.</param>
		/// <param name="estForcable">Valeur indiquant si la colonne est surchargeable.</param>
		/// <param name="valueNode">Le noeud valeur du InputSetting.</param>
		private void ChoisirComposantAffichagePourInput(XmlNode node, XmlNode parentNode, bool estForcable, XmlNode valueNode = null)
		{
			EnumTypeDonnee? typeDonneeAAfficher = ObtenirTypeDonneeAAfficher(node);
			if (typeDonneeAAfficher.HasValue)
			{
				switch (typeDonneeAAfficher.Value)
				{
					case EnumTypeDonnee.Bool:
						//3 états pour un booleen forcable
						//2 états pour un non forcable
						this.Transformer.WriteStartElement<ExtendedCheckBox>("i");
						// This declares the localCommun prefix on the control itself.
						// DesactiverComposant may write the ChampCalculePourComputedFieldConverter
						// resource under that prefix inside this element.
						this.Transformer.WriteProperty("xmlns:" + "localCommun", "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
						if (node.Attributes[PamlDescription.ComputedField.Orientation] != null && String.Equals(node.Attributes[PamlDescription.ComputedField.Orientation].Value, PamlDescription.General.Vertical))
						{
							this.Transformer.WriteProperty(FrameworkElement.MarginProperty.Name, "0,0,0,2");
						}

						if (estForcable)
						{
                            // The override control keeps all of the parent's attributes, rights
                            // included. The computed control below gets a copy without
                            // Accessibility, and its rights are applied afterwards by
                            // DesactiverComposant from the untouched parentNode.
                            PamlHelper.WriteControlProperties(this.Transformer, parentNode);
                            PamlHelper.WriteProperty(this.Transformer, ToggleButton.IsThreeStateProperty.Name, PamlDescription.General.True);
                            PamlHelper.WriteProperty(this.Transformer, node, PamlDescription.ComputedField.OverrideValue, ToggleButton.IsCheckedProperty.Name);
						}
						else
						{
                            PamlHelper.WriteControlProperties(this.Transformer, ClonerNoeudSansAttribut(parentNode, new List<string> { PamlDescription.General.Accessibility }, _indexNameCount++));
						    
							if (valueNode != null)
							{
								this.Transformer.WriteValueProperty(new ValuePropertyName(ToggleButton.IsCheckedProperty.Name), valueNode);
							}

							this.DesactiverComposant<ExtendedCheckBox>(parentNode);
						}
						break;
					case EnumTypeDonnee.Date:
					case EnumTypeDonnee.DateTime:
						//2 états pour une date forcable, un datepicker avec calendrier et une textbox sans calendrier.
						//1 état pour une date non forcable

                        this.Transformer.WriteStartElement<ExtendedDatePicker>("i");
						this.Transformer.WriteProperty("xmlns:" + "localCommun", "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
						if (node.Attributes[PamlDescription.ComputedField.Orientation] != null && String.Equals(node.Attributes[PamlDescription.ComputedField.Orientation].Value, PamlDescription.General.Vertical))
						{
							this.Transformer.WriteProperty(FrameworkElement.MarginProperty.Name, "0,0,0,2");
						}

						if (estForcable)
						{
                            PamlHelper.WriteControlProperties(this.Transformer, parentNode);
                            PamlHelper.WriteProperty(this.Transformer, Microsoft.Windows.Controls.DatePicker.ShowCalendarButtonProperty.Name, PamlDescription.General.True);
                            PamlHelper.WriteProperty(this.Transformer, node, PamlDescription.ComputedField.OverrideValue, Microsoft.Windows.Controls.DatePicker.SelectedDateProperty.Name);
						}
						else
						{
							PamlHelper.WriteControlProperties(this.Transformer, ClonerNoeudSansAttribut(parentNode, new List<string> { PamlDescription.General.Accessibility }, _indexNameCount++));

							if (valueNode != null)
							{
								this.Transformer.WriteValueProperty(new ValuePropertyName(System.Windows.Controls.DatePicker.SelectedDateProperty.Name), valueNode);
							}

							this.Transformer.WriteProperty(Microsoft.Windows.Controls.DatePicker.ShowCalendarButtonProperty.Name, PamlDescription.General.False);
							this.DesactiverComposant<ExtendedDatePicker>(parentNode);
						}
						break;
					default:
						this.AjouterChampDeSaisie(estForcable, node, parentNode, valueNode);
						break;
				}
			}
			else
			{
				this.AjouterChampDeSaisie(estForcable, node, parentNode, valueNode);
			}
			
			// Closes the element opened in whichever branch ran, including the text box opened by
			// AjouterChampDeSaisie. For that reason those methods must not close it themselves.
			this.Transformer.WriteEndElement();
		}

		/// <summary>
		/// Mise en place du contrôle champ de saisie en fonction du type de donnée soit la colonne surchargeable soit non.
		/// </summary>
		/// <param name="estForcable">Valeur indiquant si la colonne est surchargeable.</param>
		/// <param name="node">Noeud XML du contrôle ComputedField.</param>
		/// <param name="parentNode">The parent node.</param>
		/// <param name="valueNode">Le noeud valeur du InputSetting.</param>
		private void AjouterChampDeSaisie(bool estForcable, XmlNode node, XmlNode parentNode, XmlNode valueNode)
		{
            this.Transformer.WriteStartElement<ExtendedTextBox>("i");
			this.Transformer.WriteProperty("xmlns:" + "localCommun", "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
			this.WriteInputProperties(node, null);

			// In a horizontal layout the box sits in grid column 0. In any other layout it gets a
			// 2-unit bottom margin instead.
			if (node.Attributes[PamlDescription.ComputedField.Orientation] != null && String.Equals(node.Attributes[PamlDescription.ComputedField.Orientation].Value, PamlDescription.General.Horizontal))
			{
				this.Transformer.WriteProperty(String.Format(CultureInfo.InvariantCulture, "{0}.{1}", PamlDescription.General.Grid, Grid.ColumnProperty.Name), "0");
			}
			else
			{
				this.Transformer.WriteProperty(FrameworkElement.MarginProperty.Name, "0,0,0,2");
			}

			this.Transformer.SetPamlPathProperty(parentNode);

			if (node.Attributes[TextBox.TextWrappingProperty.Name] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, TextBox.TextWrappingProperty.Name, node.Attributes[TextBox.TextWrappingProperty.Name].Value);
			}

			if (node.Attributes[TextBoxBase.AcceptsReturnProperty.Name] != null)
			{
				PamlHelper.WriteProperty(this.Transformer, TextBoxBase.AcceptsReturnProperty.Name, node.Attributes[TextBoxBase.AcceptsReturnProperty.Name].Value);
			}

			GererFormat(node);

			if (estForcable)
			{
				this.Transformer.WriteControlProperties(parentNode);
				this.Transformer.WriteProperty(node, PamlDescription.ComputedField.OverrideValue, TextBox.TextProperty.Name);
			}
			else
			{
				this.Transformer.WriteControlProperties(ClonerNoeudSansAttribut(parentNode, new List<string> { PamlDescription.General.Accessibility }, _indexNameCount++));

				if (valueNode != null)
				{
					Transformer.WriteValueProperty(new ValuePropertyName(TextBox.TextProperty.Name) { MaxLengthPropertyName = TextBox.MaxLengthProperty.Name }, valueNode);
				}

				// The rights are read from the original parentNode, which still has Accessibility.
				// The clone written just above does not have it.
				this.DesactiverComposant<ExtendedTextBox>(parentNode);
			}
		}

		/// <summary>
		/// Ajoutes le label du contrôle.
		/// </summary>
		/// <param name="noeud">Le noeud parent XML concerné.</param>
		private void AjouterLabel(XmlNode noeud)
		{
            // cas d'un paml orienté parent-enfant
			XmlNode valueNode = noeud["Input.Value"] != null ? noeud["Input.Value"][PamlDescription.General.Value] : null;

			this.Transformer.WriteStartElement<ExtendedTextBlock>("i");
			this.Transformer.WriteProperty("xmlns:" + "localCommun", "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
			this.WriteLabelProperty(noeud, valueNode, TextBlock.TextProperty.Name);
			this.Transformer.WriteProperty(TextBlock.TextAlignmentProperty.Name, "Right");
			this.Transformer.WriteProperty(noeud, "LabelWrapping", TextBlock.TextWrappingProperty.Name);

			// "Normal" is compared ordinally and so is case-sensitive. Only another value is
			// written as a decoration.
			if (noeud != null && noeud.Attributes["LabelDecoration"] != null && !String.Equals(noeud.Attributes["LabelDecoration"].Value, "Normal", StringComparison.Ordinal))
			{
				this.Transformer.WriteProperty(TextBlock.TextDecorationsProperty.Name, noeud.Attributes["LabelDecoration"].Value);
			}

			this.Transformer.WriteProperty(noeud, "LabelWeight", TextBlock.FontWeightProperty.Name);
			this.Transformer.WriteProperty(noeud, "LabelStyle", TextBlock.FontStyleProperty.Name);
			this.Transformer.WriteProperty(noeud, "LabelForeground", TextBlock.ForegroundProperty.Name);
			this.Transformer.WriteProperty(noeud, "LabelWidth", FrameworkElement.WidthProperty.Name);
			this.Transformer.SetPamlPathProperty(noeud);

			this.DesactiverComposant<ExtendedTextBlock>(noeud);

			this.Transformer.WriteEndElement();
		}

		/// <summary>
		/// Désactiver l'objet renseigné.
		/// </summary>
		/// <typeparam name="T">Type de l'objet à désactiver.</typeparam>
		/// <param name="noeud">Noeud associé au composant ou la gestion des droits doit être modifiée.</param>
		private void DesactiverComposant<T>(XmlNode noeud) where T : class
		{
			// Without an Accessibility attribute the control is simply set to read-only.
			if (noeud.Attributes[PamlDescription.General.Accessibility] != null)
			{
				// On récupère le node de InputSetting.Binding.Path ou InputSetting.Value.Path en fonction du noeud passé en paramètre
				XmlNode valueNode = Transformer.ReadDeferredProperty(noeud, PamlDescription.General.Accessibility) as XmlNode;
				if (valueNode != null)
				{
					// Ecriture du convertisseur Xaml pour cette propriété.
					PamlHelper.WriteStartElementProperty<T>(Transformer, "Resources", "i");
					PamlHelper.WriteStartElement<ChampCalculePourComputedFieldConverter>(Transformer, "localCommun");
					PamlHelper.WriteProperty(Transformer, "x:Key", "xChampCalculePourComputedField");
					PamlHelper.WriteEndElement(Transformer);
					PamlHelper.WriteEndElement(Transformer);

					// Gestion de la valeur des droits
					AjouterNoeudAccessibilite(valueNode, FunctionManager.OverrideRightTypeProperty.Name, "xChampCalculePourComputedField");
					AjouterNoeudAccessibilite(valueNode, FunctionManager.DefaultVisibilityWithRightTypeNoneProperty.Name, "PamlNoneVisibilityConverter");
				}
				else
				{
					// Collapsed and Hidden give no rights and also set the visibility applied when
					// there are no rights. "None" gives no rights with the default visibility. Any
					// other value gives read-only access.
					switch (noeud.Attributes[PamlDescription.General.Accessibility].Value)
					{
						case "Collapsed":
						case "Hidden":
							PamlHelper.WriteProperty(this.Transformer, "i" + ":FunctionManager." + FunctionManager.OverrideRightTypeProperty.Name, RightType.None.ToString());
							PamlHelper.WriteProperty(this.Transformer, "i" + ":FunctionManager." + FunctionManager.DefaultVisibilityWithRightTypeNoneProperty.Name, noeud.Attributes[PamlDescription.General.Accessibility].Value);
							break;
						case "None":
							PamlHelper.WriteProperty(this.Transformer, "i" + ":FunctionManager." + FunctionManager.OverrideRightTypeProperty.Name, RightType.None.ToString());
							break;
						default:
							PamlHelper.WriteProperty(Transformer, "i" + ":FunctionManager." + FunctionManager.OverrideRightTypeProperty.Name, RightType.ReadOnly.ToString());
							break;
					}
				}
			}
			else
			{
				DesactiverComposant();
			}
		}

		/// <summary>
		/// Ecriture en paml pour la propriété de l'accessibilité du composant à modifier.
		/// </summary>
		/// <param name="valueNode">Noeud valeur de la propriété gérant les droits du composant à modifier.</param>
		/// <param name="nomPropriete">The nom propriete.</param>
		/// <param name="nomConvertisseur">The nom convertisseur.</param>
		private void AjouterNoeudAccessibilite(XmlNode valueNode, string nomPropriete, string nomConvertisseur)
		{
			// Cette technique permet de récupèrer le bon path au binding de la propriété x:Key = xChampCalculePourComputedField.
			PamlHelper.WriteStartElementProperty<FunctionManager>(Transformer, nomPropriete, "i");
			PamlHelper.WriteStartElement<Binding>(Transformer, null);
			// The value node must carry a Path attribute, or this line throws.
			PamlHelper.WriteProperty(this.Transformer, PamlDescription.General.Path, valueNode.Attributes[PamlDescription.General.Path].Value);
			PamlHelper.WriteProperty(this.Transformer, "Converter", "{StaticResource " + nomConvertisseur + "}");
			PamlHelper.WriteEndElement(Transformer);
			PamlHelper.WriteEndElement(Transformer);
		}

		/// <summary>
		/// Permet de vérifier si l'élément est overridable ou non.
		/// </summary>
		/// <param name="node">Noeud XML du contrôle ComputedField.</param>
		/// <returns>Retourne un booléen indiquant si l'élement est overridable ou non.</returns>
		private static bool VerifierSiOverridable(XmlNode node)
		{
			bool niveauForce = false;
			bool estForcableConverti = false;

			if (node.Attributes[PamlDescription.ComputedField.Overridable] != null)
			{
				// Boolean.TryParse accepts "true" or "false" in any case. Any other text leaves
				// the element non-overridable.
				estForcableConverti = Boolean.TryParse(node.Attributes[PamlDescription.ComputedField.Overridable].Value, out niveauForce);
			}

			// The element is overridable only when the attribute is present, parses, and is true.
			return estForcableConverti && niveauForce;
		}

		/// <summary>
		/// Permet d'obtenir le type de donnée que l'on va afficher.
		/// </summary>
		/// <param name="node">Noeud XML du contrôle ComputedField.</param>
		/// <returns>Retourne le type de donnée à afficher.</returns>
		private static EnumTypeDonnee? ObtenirTypeDonneeAAfficher(XmlNode node)
		{
			EnumTypeDonnee? typeDonneeAAfficher = null;

			if (node.Attributes[PamlDescription.ComputedField.TypeDonnee] != null)
			{
				// Without a TypeDonnee attribute the result stays null, and callers fall back to a
				// plain text field.
				typeDonneeAAfficher = EnumerationHelperBrameRio.ObtenirEnumDepuisChaineTraduite<EnumTypeDonnee>(node.Attributes[PamlDescription.ComputedField.TypeDonnee].Value);
			}

			return typeDonneeAAfficher;
		}

		/// <summary>
		/// Permet de gérer le format du ExtendedTextBox.
		/// </summary>
		/// <param name="node">Noeud XML du contrôle ComputedField.</param>
		private void GererFormat(XmlNode node)
		{
			// An empty Format writes nothing. A format that converts to an empty string is skipped
			// as well.
			if (node.Attributes[PamlDescription.General.Format] != null && !String.IsNullOrEmpty(node.Attributes[PamlDescription.General.Format].Value))
			{
				string format = FormattageDonneeRules.ConvertirFormatMonetaire(node.Attributes[PamlDescription.General.Format].Value);

				if (!String.IsNullOrEmpty(format))
				{
					PamlHelper.WriteProperty(this.Transformer, ExtendedTextBox.FormatTextProperty.Name, format);
				}
			}
		}

        /// <summary>
        /// Désactive le composant en le passant en lecture seule.
        /// </summary>
        private void DesactiverComposant()
        {
            // Writes the read-only right as the visibility management value. No Accessibility
            // binding is involved.
            this.Transformer.WriteProperty(PamlDescription.General.GestionVisibilite, EnumHelper.GetResourceString(RightType.ReadOnly));
        }
        #endregion Methods

		#region Private Methods

        /// <summary>
        /// Cloner les noeuds XML du ComputedField sans les attributs. Si l'attribut Indexed Name existe on lui associe un "_C[index]", le Ressource manager ne peut pas crée deux ressource avec le même nom.
        /// </summary>
        /// <param name="node">Node à cloner.</param>
        /// <param name="listeAttributExclus">Les attributs à ne pas cloner.</param>
        /// <param name="indexNameCount">Index du nom clé du Ressource manager.</param>
        /// <returns>
        /// Le node cloné.
        /// </returns>
        private static XmlNode ClonerNoeudSansAttribut(XmlNode node, IEnumerable<string> listeAttributExclus, int indexNameCount)
        {
            XmlNode clone = node.Clone();
            if (clone.Attributes["IndexedName"] != null)
            {
                // For example, "Montant" with index 2 becomes "Montant_C2". The resource manager
                // cannot hold two resources with the same name.
                clone.Attributes["IndexedName"].Value = string.Format("{0}_C{1}", clone.Attributes["IndexedName"].Value, indexNameCount.ToString());
            }
            
            // Attributes that are not on the clone are skipped, so the list may name attributes
            // that are absent.
            foreach (var attribut in listeAttributExclus)
            {
                if (clone.Attributes.GetNamedItem(attribut) != null)
                {
                    clone.Attributes.RemoveNamedItem(attribut);
                }
            }

            return clone;
        }

		/// <summary>
		/// Supprimes les attributs d'un node.
		/// </summary>
		/// <param name="node">Le node à traiter.</param>
		/// <param name="listeAttributExclus">La liste des attributs à exclure.</param>
		private static void SupprimerAttribut(XmlNode node, IEnumerable<string> listeAttributExclus)
		{
			foreach (var attribut in listeAttributExclus)
			{
				if (node.Attributes.GetNamedItem(attribut) != null)
				{
					node.Attributes.RemoveNamedItem(attribut);
				}
			}
		}
		#endregion
	}
}
