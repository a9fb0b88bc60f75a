#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Echanges {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Controls.Primitives;
    
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Transverses;
    using Lanlavik.Compta.Common.Controls;
    using Lanlavik.Compta.Common.Entities;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows.Data;


public partial class SaisieParamPublicationFichiersForm : UIForm
{
    private void InitializeModule()
    {
        InternalModule = UIModuleFactory.CreateModule<SaisieParamPublicationFichiersModule>();
    }

    public SaisieParamPublicationFichiersModule Module => (SaisieParamPublicationFichiersModule)InternalModule;

    public SaisieParamPublicationFichiersForm()
    {
        InitializeComponent();
        InitializeModule();
        this.x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("PublicationFichier_Url");
    }
        

    /// <summary>
    /// Méthode déclenchée pour ouvrir la fenêtre de sélection de répertoire à traiter
    /// </summary>
    /// <param name="sender">déclencheur de l'action</param>
    /// <param name="e">arguments de l'évènement</param>
    private void ExtendedDataGridTextColumn_ComplementButtonClick(object sender, RoutedEventArgs e)
    {
        ExtendedTextBox textBox = e.OriginalSource as ExtendedTextBox;
        Module.SelectionnerRepertoireATraiterCommand.Execute(textBox.Text);
    }

    /// <summary>
    /// Action déclenchée au clic sur chaque bouton de la grille des éléments répertoires à traiter
    /// </summary>
    /// <param name="sender">Bouton cliqué</param>
    /// <param name="e">Arguments de l'évènement de clic</param>
    private void XNavigateurRepertoire_Click(object sender, RoutedEventArgs e)
    {
        if ((e.OriginalSource as ExtendedButton).Name.Equals("Navigator_Delete"))
        {
            this.xDataGridRepertoireATraiter.SetFocusOnFirstCellEditableFromColumn(this.xDataGridRepertoireATraiter.Columns[0]);
        }
    }

    /// <summary>
    /// Action déclenchée lorsque le bloc de saisie des répertoires à traiter à le focus en dehors de
    /// la grille, pour permettre la création d'une nouvelle ligne 
    /// </summary>
    /// <param name="sender">bloc où le focus a été mis</param>
    /// <param name="e">Argument de l'évènement</param>
    private void XiExtendedTextBox_1_GotFocus(object sender, RoutedEventArgs e)
    {
        if(Module.CurrentItems.CurrentItem.ListeRepertoireATraiter.Count == 0)
        {
            RepertoireATraiterUIView vue = new RepertoireATraiterUIView();
            Module.CurrentItems.CurrentItem.ListeRepertoireATraiter.Add(vue);
        }
    }
}
}
