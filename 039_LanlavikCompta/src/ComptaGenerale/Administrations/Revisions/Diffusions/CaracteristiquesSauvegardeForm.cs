using System.Windows.Markup;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
/// <summary>
/// Représente l'écran de caractéristiques du fichier de sauvegarde
/// </summary>
public partial class CaracteristiquesSauvegardeForm : UIForm
{
private void InitializeModule()
{
// The module is created after InitializeComponent. Module returns null until this has run.
base.InternalModule = UIModuleFactory.CreateModule<CaracteristiquesSauvegardeModule>();
}

public CaracteristiquesSauvegardeModule Module
{
get
{
return (CaracteristiquesSauvegardeModule)base.InternalModule;
}
set
{
base.InternalModule = value;
}
}

/// <summary>
/// Affichage de l'écran de caractéristiques
/// </summary>
public CaracteristiquesSauvegardeForm()
{
InitializeComponent();
InitializeModule();
}

/// <summary>
/// Ouvre l'écran des caractéristiques du fichier de sauvegarde
/// </summary>
/// <param name="caracteristiques">Caractéristiques du fichier de sauvegarde</param>
/// <returns>Le DialogResult de la fenêtre</returns>
public DialogResult OuvrirCaracteristiquesSauvegarde(CaracteristiquesSauvegardeUI caracteristiques)
{
// The entity must be set before ShowDialog so that the dialog edits these characteristics.
Module.CurrentEntity = caracteristiques;
DialogResult result = this.ShowDialog();
// This reassigns only the local parameter. The caller sees edits made on the same instance, not a
// replaced entity.
caracteristiques = Module.CurrentEntity;

return result;
}
}

/// <summary>
/// Module de l'écran de caractéristiques du fichier de sauvegarde
/// </summary>
public class CaracteristiquesSauvegardeModule : UIItemModule<CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView>
{
/// <summary>
/// Commande pour sélectionner le répertoire
/// </summary>
public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<CaracteristiquesSauvegardeUI>>.ViewCommandProperty<CaracteristiquesSauvegardeModule> SelectionnerRepertoireCommandProperty;
static CaracteristiquesSauvegardeModule()
{
// The command is registered once per type. Its handler is static and reaches the module through
// the event arguments.
SelectionnerRepertoireCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<CaracteristiquesSauvegardeUI>>.ViewCommandProperty<CaracteristiquesSauvegardeModule>("SelectionnerRepertoireCommand", SelectionnerRepertoireCommandProperty_Execute);
}

/// <summary>
/// Constructeur du module
/// </summary>
public CaracteristiquesSauvegardeModule()
{
((UIModuleManager)(UIItemModuleManager)base.Manager).SaveExecuted += Manager_SaveExecuted;
}

private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
{
// Only an explicit false clears the list. Any other value keeps the authorised domains as entered.
if (base.Entity.CurrentItem.EstRemonteeDomaineAutorise == false)
{
// This runs on every save, so domains chosen earlier are dropped whenever upward reporting is not
// authorised.
base.Entity.CurrentItem.ListeDomaineAutorise.Clear();
}
}

/// <summary>Traitement à l'ouverture du formulaire.</summary>
public override void OnInitialized()
{
base.OnInitialized();
}

/// <summary>
/// Commande pour sélectionner le répertoire
/// </summary>
public ViewCommand SelectionnerRepertoireCommand
{
get
{
return GetValue<ViewCommand>(SelectionnerRepertoireCommandProperty);
}
}

/// <summary>Gestion de la modification du répertoire.</summary>
/// <param name="sender">Objet émetteur.</param>
/// <param name="e">Paramètres de la commande.</param>
private static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CaracteristiquesSauvegardeModule> e)
{
string path;
// The folder dialog opens at the last diffused-settings path. On cancel it returns false and the
// current path is left unchanged.
if (Lanlavik.Compta.Common.ApplicationParametree.Commun.OpenFolderDialogBox.Show(string.Empty, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParametresProgTravail.Default.DernierCheminParmetrageDiffuse, out path))
{
// An edit is started only if none is running, so an edit already in progress is not restarted.
if (e.EntityView.CurrentItem.IsEditing == false)
{
e.EntityView.CurrentItem.BeginEdit();
}
e.EntityView.CurrentItem.CheminFichier = path;
}
}
}

/// <summary>
/// Représente l'écran de restauration de paramétrage
/// </summary>
public partial class RestaurationParametrageForm : UIForm
{
private void InitializeModule()
{
base.InternalModule = UIModuleFactory.CreateModule<RestaurationParametrageModule>();
}

public RestaurationParametrageModule Module
{
get
{
return (RestaurationParametrageModule)base.InternalModule;
}
set
{
base.InternalModule = value;
}
}

/// <summary>
/// Affichage de l'écran de restauration de paramétrage
/// </summary>
public RestaurationParametrageForm()
{
InitializeComponent();
InitializeModule();
}

/// <summary>
/// Restauration manuelle du paramétrage
/// </summary>
public void RestaurationManuelleParametrage()
{
((UIModuleBase<ItemOfEntity<DiffusionParametrageUI>, UIItemModuleManager>)Module).Manager.MoveCurrentToFirst();
// The window is shown modeless after moving to the first item, so this call returns at once.
base.Show();
}

/// <summary>
/// Restauration automatique du paramétrage
/// </summary>
/// <param name="chemin">Chemin vers le fichier contenant le paramétrage</param>
/// <returns>Business result contenant le résultat de la restauration</returns>
public BusinessResult RestaurationAutomatiqueParametrage(string chemin)
{
// Automatic restoration goes through the module without showing the window. The outcome is
// reported only through the returned BusinessResult.
return Module.RestaurationAutomatique(chemin);
}
}
}
