using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Reflection;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Transformer.Paml.Designer;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Interaction logic for AdministrerEcranTravailForm.xaml
  /// </summary>
  public partial class AdministrerEcranTravailForm : UIForm
  {
    /// <summary>
    /// Hauteur de la fenêtre qui est fixe.
    /// </summary>
    private Double _hauteurFixeDesigner;

    /// <summary>
    /// Initialise le module.
    /// </summary>
    private void InitializeModule()
    {
      InternalModule = UIModuleFactory.CreateModule<AdministrerEcranTravailModule>();
    }

    /// <summary>
    /// Retourne le module de l'ui.
    /// </summary>
    public AdministrerEcranTravailModule Module
    {
      get
      {
        return (AdministrerEcranTravailModule)InternalModule;
      }
      set
      {
        InternalModule = value;
      }
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    public AdministrerEcranTravailForm()
    {
      InitializeComponent();
      InitializeModule();
      Module.Manager.LoadFormatState += Manager_LoadFormatState;
      PrepareParamChanged += AdministrerEcranTravailForm_PrepareParamChanged;
      xFenetreAdministrerEcranTravail.SizeChanged += XFenetreAdministrerEcranTravail_SizeChanged;
    }

    /// <summary>
    /// Méthode qui permet, lors du changement de dimension
    /// de la fenêtre, de redimensionner le paml designer.
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e">Les informations sur l'évènement.</param>
    private void XFenetreAdministrerEcranTravail_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      // The first SizeChanged arrives with a default PreviousSize; at that point the height taken
      // by everything except the designer is recorded once, e.g. window 800 and designer 650 give
      // a fixed part of 150.
      if (e.PreviousSize.Equals(default(Size)))
      {
        _hauteurFixeDesigner = e.NewSize.Height - xPamlDesigner.ActualHeight;
      }
      else
      {
        // Later resizes cap the designer at the new window height minus the recorded fixed part,
        // so 900 gives a MaxHeight of 750; without the first branch the offset would stay 0 and
        // the designer would be allowed the whole window height.
        xPamlDesigner.MaxHeight = e.NewSize.Height - _hauteurFixeDesigner;
      }
    }

    /// <summary>
    /// Permet d'afficher une form pour sélectionner les sources de données de l'interface graphique.
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e">Les informations sur l'évènement.</param>
    private void xPamlDesigner_DataValueNeeding(object sender, DataSelectionEventArgs e)
    {
      // A DetailDataGrid cannot be bound: the user is told so and the request is cancelled.
      if (String.Equals(Module.DesignerPamlModule.CurrentElement.Name, "DetailDataGrid"))
      {
        DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerEcranTravailForm.AccessibiliteNonBindable", Module.DesignerPamlModule.CurrentElement.Name));
        e.Cancel = true;
      }
      else
      {
        ParamAdministrerDataValueForm parametres = new ParamAdministrerDataValueForm();
        bool estCheminComposantParentObligatoire;
        string cheminComposantParent;
        (estCheminComposantParentObligatoire, cheminComposantParent) = RetrouverCheminComposantParent(Module.DesignerPamlModule.CurrentElement);
        UIPamlBaliseValue infoValue = new UIPamlBaliseValue
        {
          ClasseMaitrePresenteeId = Module.CurrentItem.ParamEcranTravail.ClasseMetierMaitreId,
          TypeModule = Module.CurrentItem.ParamEcranTravail.TypeModule,
          EstCheminComposantParentObligatoire = estCheminComposantParentObligatoire,
          CheminComposantParent = cheminComposantParent,
        };

        if (e.OldDataValue != null)
        {
          infoValue.Id = ((StringAttribute)e.OldDataValue.GetAttributeByName("Id")).Value;
          infoValue.BalisePath = ((StringAttribute)e.OldDataValue.GetAttributeByName("Path")).Value;
          if (String.Equals(Module.DesignerPamlModule.CurrentElement.Name, "Navigator"))
          {
            // Navigator paths are stored with the "Module.CurrentItem." prefix; it is stripped
            // here so the dialog edits the bare path, and it is added back when the new value is
            // built.
            infoValue.BalisePath = StringHelper.RemoveTextPatternOccurences(infoValue.BalisePath, "Module.CurrentItem.");
          }
        }

        parametres.InformationsPourCheminComposant = infoValue;
        parametres.AttributDuComposantSource = e.SourceAttribute;
        // A relation to another class may be chosen only when the source attribute is a
        // PathExtractionComptableAttribute.
        parametres.InformationsPourCheminComposant.EstRelationClasseAutorise = e.SourceAttribute is PathExtractionComptableAttribute;
        // When the master class or a required parent path is missing, an error has already been
        // shown and the request is cancelled without opening the dialog.
        if (ControlerValeursObligatoiresPourConstituerChemin(parametres.InformationsPourCheminComposant))
        {
          // The setting type must be known before the dialog opens, because it is placed in the
          // dialog's parameters.
          RecupererInputSetting(parametres);

          if (UIFormProxy<AdministrerDataValueFormProxy>.Instance.ShowDialog(parametres) == DialogResult.OK)
          {
            e.NewDataValue = new ValueElement();
            StringAttribute stringAttribute = (StringAttribute)e.NewDataValue.GetAttributeByName("Id");
            stringAttribute.Value = infoValue.Id;
            stringAttribute.IsDefaultValue = false;
            StringAttribute stringAttribute2 = (StringAttribute)e.NewDataValue.GetAttributeByName("Path");
            // The prefix is re-added only for a Navigator, mirroring the removal above, so a path
            // "Compte" is stored as "Module.CurrentItem.Compte" for a Navigator and as "Compte"
            // for any other element.
            stringAttribute2.Value = String.Format(CultureInfo.InvariantCulture, "{0}{1}", String.Equals(Module.DesignerPamlModule.CurrentElement.Name, "Navigator") ? "Module.CurrentItem." : string.Empty, infoValue.BalisePath);
            stringAttribute2.IsDefaultValue = false;
          }
          else
          {
            // Cancelling the dialog hands back the old value unchanged instead of leaving
            // NewDataValue unset.
            e.NewDataValue = e.OldDataValue;
          }
        }
        else
        {
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// Permet de d'appeler et d'executer la logique de test d'ouverture de l'écran.
    /// </summary>
    [UIFormProxyOpenerInitializeMethod]
    public BusinessResult AdministrerEcranTravailFormTestOuverture()
    {
      BusinessResult businessResult = new BusinessResult();
      try
      {
        ParamEcran paramEcran = new ParamEcran();
        // The return action only captures the result into a local variable; this method only
        // checks that initialisation does not throw, and any exception is turned into error 103.
        Module.Initialiser(new ParamAdministrerEcranTravailForm { ActionRetour = (ParamEcran pEcran) => paramEcran = pEcran, paramEcranTravail = new ParamEcran() });
      }
      catch
      {
        businessResult.AddError(103, "AdministrerEcranTravailFormTestOuverture() : Erreur lors de l'initialisation du test d'ouverture de la form.");
      }
      return businessResult;
    }

    /// <summary>
    /// Permet d'afficher une form pour sélectionner les sources de données des listes de l'interface graphique.
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e">Les informations sur l'évènement.</param>
    private void xPamlDesigner_ListIdValueNeeding(object sender, ListIdSelectionEventArgs e)
    {
      ParamAdministrerDataValueForm parametres = new ParamAdministrerDataValueForm
      {
        InformationsPourCheminComposant = new UIPamlBaliseValue
        {
          NomListe = e.OldListId,
          ClasseMaitrePresenteeId = null
        }
      };
      ExtendedTreeView treeView = ExtendedVisualTreeHelper.GetChildByName<ExtendedTreeView>(xPamlDesigner, "xPamlDesignerElementsTreeview");
      if (treeView != null)
      {
        // The dialog is told whether the selected tree node is a dynamic entity list setting,
        // which switches it to class lists.
        parametres.InformationsPourCheminComposant.EstListeClasse = treeView.SelectedItem is DynamicEntityListMultiInputSettingElementView<DynamicEntityListMultiInputSettingElement>;
      }

      if (UIFormProxy<AdministrerDataValueFormProxy>.Instance.ShowDialog(parametres) == DialogResult.OK)
      {
        e.NewListId = parametres.InformationsPourCheminComposant.NomListe;
      }
    }

    /// <summary>
    /// Permet d'afficher une form pour sélectionner les sources de données des listes de l'interface graphique.
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e">Les informations sur l'évènement.</param>
    private void xPamlDesigner_ActionValueNeeding(object sender, ActionSelectionEventArgs e)
    {
      ParamAdministrerActionPamlForm parametres = new ParamAdministrerActionPamlForm
      {
        DefinitionAction = new UIPamlAction
        {
          Nom = e.OldAction,
          Parametre = e.ActionParameters
        }
      };

      Boolean actionSelectionnee = UIFormProxy<AdministrerActionPamlFormProxy>.Instance.ShowDialog(parametres) == DialogResult.OK;
      // When the dialog is cancelled, the action name and its parameters both keep their previous
      // values.
      e.NewAction = actionSelectionnee ? parametres.DefinitionAction.Nom : e.OldAction;
      e.ActionParameters = actionSelectionnee ? parametres.DefinitionAction.Parametre : e.ActionParameters;
    }

    /// <summary>
    /// Méthode qui se produit lors du changement de paramètres.
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e">Les données de l'événement.</param>
    private void AdministrerEcranTravailForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
    {
      Module.Initialiser(e.Param as ParamAdministrerEcranTravailForm);
    }

    /// <summary>
    /// Méthode qui se produit lorsque le module charge le format state.
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e">Les données de l'évènement.</param>
    private void Manager_LoadFormatState(object sender, FormatStateEventArgs e)
    {
      // A maximised state is added for this window before the context is set and the format state
      // is refreshed, so the window opens maximised.
      e.MainFormatState.FormatStates.Add(new UIFormFormatState() { Name = nameof(xFenetreAdministrerEcranTravail), WindowState = UIFormFormatState.WindowStateEnum.Maximized });
      UIFormatStateManager.SetFormatStateContext(this, e.MainFormatState);
      FormatStateManager.RefreshFormatState(FormatStateRefreshLevel.RefreshWithReLoadFormat);
    }

    /// <summary>
    /// Permet de filtrer l'affichage des éléments et attributs dans le <see cref="xPamlDesigner"/>
    /// du générateur de bloc d'édition. 
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e"> Propriété de l'élément et du nom de l'attribut.</param>
    private void xPamlDesigner_FilterElementOrAttribute(object sender, FilterElementOrAttributeEventArgs e)
    {
      // With an attribute name the filter hides chosen attributes of known node types; without one
      // it filters whole nodes, and only ListMultiInputSetting nodes are hidden. Anything not
      // matched keeps the visibility it arrived with.
      if (e.AttributeName != null)
      {
        switch (e.NodeName)
        {
          case "DataGrid":
            // Every attribute whose name starts with "SelectedItem" is hidden for a DataGrid.
            e.ShowNodeOrAttribute = !e.AttributeName.StartsWith("SelectedItem", StringComparison.Ordinal);
            break;
          case "Value":
            if (e.AttributeName.Equals("DefaultLabel") || e.AttributeName.Equals("Type"))
            {
              e.ShowNodeOrAttribute = false;
            }

            break;
          case "ListSingleInputSetting":
          case "DynamicEntityListMultiInputSetting":
            if (e.AttributeName.StartsWith("DisplayMode", StringComparison.Ordinal) || e.AttributeName.StartsWith("InputMode", StringComparison.Ordinal) || e.AttributeName.StartsWith("Kind", StringComparison.Ordinal))
            {
              e.ShowNodeOrAttribute = false;
            }

            break;
          case "SearchControl":
            e.ShowNodeOrAttribute = !e.AttributeName.Equals("SearchText");
            break;
        }
      }
      else if (e.NodeName.Equals("ListMultiInputSetting"))
      {
        e.ShowNodeOrAttribute = false;
      }
    }

    /// <summary>
    /// Evenement pour ouvrir l'éditeur de formule si l'éditeur est utilisé sur la grille.
    /// </summary>
    /// <param name="sender">L'objet à l'origine de l'évènement.</param>
    /// <param name="e">Les informations de l'évènement.</param>
    private void XListeFormule_BeginPreviewKeyDown(object sender, BeginPreviewKeyDownEventArgs e)
    {
      e.KeepExtendedDataGridBehavior = EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(BindingHelper.GetFocusComponent(), e.Key);
    }

    /// <summary>
    /// Controle les valeurs obligatoires dont le composant a besoin pour constituer le chemint complet à partir du parent.
    /// </summary>
    /// <param name="infoValue">Les informations du composant.</param>
    private Boolean ControlerValeursObligatoiresPourConstituerChemin(UIPamlBaliseValue infoValue)
    {
      Boolean controlOk = true;

      if (Module.CurrentItem.ParamEcranTravail.ClasseMetierMaitreId.IsNullOrEmpty())
      {
        DialogBox.Error(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgSelectionClasseObligatoire"));
        controlOk = false;
      }
      else if (infoValue.EstCheminComposantParentObligatoire == true && String.IsNullOrWhiteSpace(infoValue.CheminComposantParent))
      {
        DialogBox.Error(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgItemsGridObligatoire"));
        controlOk = false;
      }

      return controlOk;
    }

    /// <summary>
    /// Retrouve le chemin du composant parent du composant actuellement sélectionné.
    /// On retrouve également si le composant parent doit être spécifié.
    /// </summary>
    /// <param name="composant">Le composant actuellement sélectionné.</param>
    /// <returns>Les informations retrouvées.</returns>
    private Tuple<Boolean, String> RetrouverCheminComposantParent(IElementBaseView composant)
    {
      Boolean estCheminComposantParentObligatoire = false;
      String cheminComposantParent = null;

      // Only an InputColumn needs a parent path: its parent is the Columns element, and that
      // element's own parent is the grid whose Items value gives the path.
      if (String.Equals(composant.Name, "InputColumn"))
      {
        // On doit retrouver le nom du composant parent
        Int32 parentId = composant.ParentId;
        // This is a direct cast, so a parent of any other type throws here rather than yielding
        // null.
        DataGrid_ColumnsElementView dataGridColumn = (DataGrid_ColumnsElementView)composant.Find(parentId);
        if (dataGridColumn != null)
        {
          IViewBase<ElementBase> parent = composant.Find(dataGridColumn.ParentId);
          if (parent != null)
          {
            // Obtention de la valeur "Id" dans Items.
            String identifiantValue = parent.Entity.GetAttributeByName("Items").ValueId;
            if (!String.IsNullOrEmpty(identifiantValue))
            {
              IElementBaseView valuesElement = this.Module.DesignerPamlModule.RootElement.FindAll(0, "Values").FirstOrDefault() as IElementBaseView;
              if (valuesElement != null)
              {
                foreach (ValueElementView valueElement in valuesElement.VisualChildren)
                {
                  if (valueElement.Entity != null && valueElement.Entity.GetAttributeByName("Id") is StringAttribute identifiantAttribut && String.Equals(identifiantAttribut.Value, identifiantValue))
                  {
                    cheminComposantParent = ((StringAttribute)valueElement.Entity.GetAttributeByName("Path")).Value;
                    break;
                  }
                }
              }
            }

            // The parent path is marked as required whenever the grid is found, even when Items is
            // empty or no Value matches, so the check that follows reports the missing path.
            estCheminComposantParentObligatoire = true;
          }
        }
      }

      return new Tuple<Boolean, String>(estCheminComposantParentObligatoire, cheminComposantParent);
    }

    /// <summary>
    /// Evenement pour récupérer le setting.
    /// </summary>
    /// <param name="parametres">Les paramètres affichés dans la form.</param>
    private void RecupererInputSetting(ParamAdministrerDataValueForm parametres)
    {
      AttributeBase setting = null;
      ExtendedTreeView arbreDesigner = ExtendedVisualTreeHelper.GetChildByName<ExtendedTreeView>(xPamlDesigner, "xPamlDesignerElementsTreeview");
      if (arbreDesigner != null)
      {
        InputElementView inputElement = arbreDesigner.SelectedItem as InputElementView;
        if (inputElement != null)
        {
          // The Setting attribute is read from the entity being edited, so changes not yet saved
          // are taken into account.
          setting = ((EditableAdapterBase<InputElement>)inputElement).UpdatingEntity.Attributes.FirstOrDefault(p => String.Equals(p.Name, "Setting"));
        }
        else if (arbreDesigner.SelectedItem is InputColumnElementView inputColumnElement)
        {
          setting = ((EditableAdapterBase<InputColumnElement>)inputColumnElement).UpdatingEntity.Attributes.FirstOrDefault(p => String.Equals(p.Name, "Setting"));
        }

        if (setting != null)
        {
          // Identifiant du setting de l'input.
          String identifiantSettingPourInput = ((SingleValueAttribute<String>)setting).Value.TrimStart('{').TrimEnd('}');
          ConstituerListeInputSetting(parametres, arbreDesigner, identifiantSettingPourInput);
        }
        else
        {
          ComputedFieldInputSettingElementView<ComputedFieldInputSettingElement> computedFieldElement = arbreDesigner.SelectedItem as ComputedFieldInputSettingElementView<ComputedFieldInputSettingElement>;
          if (computedFieldElement != null)
          {
            // This is a direct cast on FirstOrDefault, so a computed field without an Overridable
            // attribute throws here.
            if (((SingleValueAttribute<Boolean>)((EditableAdapterBase<ComputedFieldInputSettingElement>)computedFieldElement).UpdatingEntity.Attributes.FirstOrDefault(p => p.Name == PamlDescription.ComputedField.Overridable)).Value)
            {
              parametres.TypeComputedtField = EnumComputedField.EstForcable;
            }
            SingleValueAttribute<String> attributeTypeDonnees = (SingleValueAttribute<String>)((EditableAdapterBase<ComputedFieldInputSettingElement>)computedFieldElement).UpdatingEntity.Attributes.FirstOrDefault(p => String.Equals(p.Name, PamlDescription.ComputedField.TypeDonnee));
            if (attributeTypeDonnees != null)
            {
              if (EnumerationHelperBrameRio.ObtenirEnumDepuisChaineTraduite<EnumTypeDonnee>(attributeTypeDonnees.Value) == EnumTypeDonnee.Date)
              {
                // EstDate is OR-ed with any flag already set, so a field that is both overridable
                // and a date carries EstForcable | EstDate.
                parametres.TypeComputedtField = parametres.TypeComputedtField != null ? parametres.TypeComputedtField | EnumComputedField.EstDate : EnumComputedField.EstDate;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Constitue la lsite des setting de l'input.
    /// </summary>
    /// <param name="parametres">Les paramètres affichés dans la form.</param>
    /// <param name="arbreInputElement">L'arbre du designer.</param>
    /// <param name="identifiantSettingPourInput">Identifiant du setting de l'input.</param>
    private static void ConstituerListeInputSetting(ParamAdministrerDataValueForm parametres, ExtendedTreeView arbreInputElement, string identifiantSettingPourInput)
    {
      List<InputSettingsElementView> listInputSetting = arbreInputElement.Items.OfType<InputSettingsElementView>().ToList();
      // Only the first InputSettings node of the tree is searched; if there is none, indexing [0]
      // throws.
      foreach (IViewBase<ElementBase> inputSetting in listInputSetting[0].VisualChildren)
      {
        if (String.Equals(identifiantSettingPourInput, ((StringAttribute)((IEditableAdapter<ElementBase>)inputSetting).UpdatingEntity.Attributes.FirstOrDefault(a => String.Equals(a.Name, "Id"))).Value))
        {
          // The first setting whose Id matches decides the type; when none matches, TypeSetting is
          // left unchanged.
          parametres.TypeSetting = ((IEditableAdapter<ElementBase>)inputSetting).UpdatingEntity.GetType();
          break;
        }
      }
    }

    /// <summary>
    /// Permet de d'appeler et d'executer la logique de test d'ouverture de l'écran.
    /// </summary>
    [UIFormProxyOpenerInitializeMethod]
    public BusinessResult UIFormProxyOpenerTest()
    {
      BusinessResult businessResult = new BusinessResult();
      // This marks the module as running under the proxy opening test.
      Module.TestUiFormProxy = true;
      return businessResult;
    }

    private void ExtendedDataGrid_BeginPreviewKeyDown(object sender, BeginPreviewKeyDownEventArgs e)
    {
      // This does the same as XListeFormule_BeginPreviewKeyDown: the grid keeps its own key
      // handling only as the formula editor helper decides for the focused component.
      e.KeepExtendedDataGridBehavior = EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(BindingHelper.GetFocusComponent(), e.Key);
    }
  }
}
