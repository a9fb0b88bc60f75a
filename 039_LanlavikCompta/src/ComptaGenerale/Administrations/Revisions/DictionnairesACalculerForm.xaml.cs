using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DictionnairesACalculer;

using Lanlavik.Rights;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  /// <summary>
  /// Interaction logic for DictionnairesACalculerForm.xaml
  /// </summary>
  public partial class DictionnairesACalculerForm : Lanlavik.Progiciel.Windows.UIForm
  {
    #region Component Initialization

    /// <summary>
    /// M?thode appel?e pour initialiser le module de l'Ihm.
    /// </summary>
    void InitializeModule()
    {
      InternalModule = UIModuleFactory.CreateModule<DictionnairesACalculerModule>();
    }    
    
    /// <summary>
    /// Permet d'acc?der au module de la fen?tre
    /// </summary>
    /// <value>Le module courant</value>
    public DictionnairesACalculerModule Module
    {
      get { return (DictionnairesACalculerModule)this.InternalModule; }
      set { InternalModule = value; }
    }
    #endregion Component Initialization

    /// <summary>
    /// Ouvre la fenêtre de sélection des dictionnaires à calculer
    /// </summary>
    /// <param name="droitModification"> Type de droit sur la feuille courante</param>
    public DialogResult OuvrirDictionnairesACalculer(List<string> listeCodeDictionnairesExistants, out List<string> listeCodeDictionnaires, RightType droitModification, bool tousTypesDico)
    {
      // Set to null first so the out parameter is null whenever the dialog is not confirmed with
      // Ok.
      listeCodeDictionnaires = null;

      // Initialisation du contexte du module
      this.Module.InitialiserContexte(listeCodeDictionnairesExistants, tousTypesDico);

      // Si le droit est un droit en "lecture seule", alors passer le module en "lecture seule"
      if (droitModification == RightType.ReadOnly)
        ((Lanlavik.Data.OwnedEditableObjectBase)this.Module).IsReadOnly = true;

      // Afficher la page
      DialogResult result = ShowDialog();
      // Codes are read only on Ok; any other result returns null in the out parameter.
      if (result == DialogResult.OK)
      {
        // Si le résultat est OK, retournez la liste des codes dictionnaires sélectionnés
        listeCodeDictionnaires = this.Module.ObtenirCodeDictionnairesSaisis();
      }

      return result;      
    }

    /// <summary>
    /// Constructeur de la classe
    /// </summary>
    public DictionnairesACalculerForm()
    {
      InitializeComponent();

      // Initialiser le module de la fenêtre en cours
      InitializeModule();
    }
  }
}
