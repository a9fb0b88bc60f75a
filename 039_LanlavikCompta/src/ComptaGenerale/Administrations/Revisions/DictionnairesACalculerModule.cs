using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Lookup;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DictionnairesACalculer;

using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  public class DictionnairesACalculerModule : UIListModule<DictionnaireUI, Administrations.Revisions.DictionnairesACalculer.DictionnaireUIView>
  {
    /// <summary>
    /// Liste des codes dictionnaires inexistants en base de données
    /// </summary>
    private List<string> _ListeDictionnairesInexistantsEnBase = new List<string>();
    private bool _indicateurFiltreTousTypesDico;

    /// <summary>
    /// Constructeur de la classe DictionnairesACalculerModule
    /// </summary>
    public DictionnairesACalculerModule()
    {
      // Gestion de l'évènement de la modification du critère de sélection
      // Ici permet de controler que la valeur saisie n'est pas un doublon.
      DictionnaireUIView.CodeDictionnaireProperty.Changing += CodeDictionnaireProperty_Changing;

      // At this point the flag is still at its default of false, because InitialiserContexte sets
      // it later. The lookup handler is therefore always registered and checks the flag again when
      // it runs.
      if (!this._indicateurFiltreTousTypesDico)
      {
        DictionnaireLookupModule.LookupEvents[DictionnaireUIView.CodeDictionnaireProperty].Initialize += LookupEventsManager_FiltrerDictionnaire;
      }
    }

    /// <summary>
    /// Filtre les dictionnaires proposés lors de la recherche
    /// </summary>
    private void LookupEventsManager_FiltrerDictionnaire(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<DictionnaireFiltre> e)
    {
      if (!this._indicateurFiltreTousTypesDico)
      {
        DictionnaireFiltre filtre = ProgTravailRules.DonneFiltreChoixDictionnaire();
        e.Params.ListeObjetAccepte = filtre.ListeObjetAccepte;
        e.Params.ListeTypeDico = filtre.ListeTypeDico;
      }
    }

    /// <summary>
    /// Evénement déclenché à la modification du code dictionnaire lors de la création ou de la modification d'un critère de sélection.
    /// L'évènement permet de vérifier si la valeur saisie n'est pas un doublon. Si c'est le cas, alors cancel est a TRUE c-à-d ne pas enregistrer la valeur saisie.
    /// </summary>
    private void CodeDictionnaireProperty_Changing(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<DictionnaireUI, DictionnairesACalculer.DictionnaireUIView, string> e)
    {
      // This check compares strings exactly, so two codes that differ only by case both pass.
      IEnumerable<string> listeCodeDictionnaire = this.CurrentEntities.Select(dictionnaire => dictionnaire.CodeDictionnaire);
      //Si le code dictionnaire est un doublon alors annuler la saisie
      if (listeCodeDictionnaire.Contains(e.ProposedValue))
      {
        e.CancelValue = true;
      }
    }

    /// <summary>
    /// Met à jour la liste des codes dictionnaire à partir des codes passés en paramètres
    /// </summary>
    public void InitialiserContexte(List<string> contexte, bool tousDicos)
    {
      BusinessResult<Dictionnaire> resultatKey = new BusinessResult<Dictionnaire>();
      List<Dictionnaire> listeDictionnaire = new List<Dictionnaire>();
      this._indicateurFiltreTousTypesDico = tousDicos;

      // Pour chaque code du contexte, on récupère le dictionnaire correspondant
      foreach (string codeDictionnaire in contexte)
      {
        // Each incoming code carries a 7-character prefix that is removed before lookup. A code
        // shorter than 7 characters throws. For example, "AAAAAAADICO1" is looked up as "DICO1".
        resultatKey = InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity(codeDictionnaire.Substring(7));
      
        // Si le résultat de la requête est correct, alors on récupère la valeur du dictionnaire
        if (resultatKey.IsSuccess && resultatKey.Value != null)
        {
          Dictionnaire dico = new Dictionnaire();
          dico = resultatKey.Value;
          listeDictionnaire.Add(dico);
        }

        else if (resultatKey.IsSuccess)
        {
          // ON AJOUTE UN DICTIONNAIRE VIDE MAIS SAUVEGARDE DANS LA LISTE DES DICOS INEXISTANTS CE DICO
          _ListeDictionnairesInexistantsEnBase.Add(codeDictionnaire);
          // An unknown code is still shown, with an empty label. The full prefixed code is kept in
          // _ListeDictionnairesInexistantsEnBase so it can be returned unchanged.
          listeDictionnaire.Add(new Dictionnaire() { Code = codeDictionnaire.Substring(7), Libelle=string.Empty, ListeVariables = null,Structure=null });
        }
        else
        {
          // The first lookup failure stops the loop. The failed result is what CheckBusinessResult
          // then examines, so the window goes critical.
          break;//SORTIR DU FOR
        }
      }
      // ET CHARGER CETTE LISTE
      if (CheckBusinessResult(resultatKey))
      {
        List<DictionnaireUI> listeDictionnaireUI = ConstruireDictionnaireUI(listeDictionnaire);
        // The list is loaded only when there is at least one entry, so an empty context leaves the
        // current entities unchanged.
        if (listeDictionnaireUI.Count > 0)
        {
          this.CurrentEntities.LoadFrom(listeDictionnaireUI);
        }
      }
      else
      {
        // Si une erreur est survenue, alors mettre la fenêtre en état critique
        IsCriticalState = true;
      }
    }

    /// <summary>
    /// Méthode permettant de donner la liste des codes dictionnaires saisis par l'utilisateur pour le calcul
    /// </summary>
    /// <returns>Une liste de strings représentant les codes dictionnaires saisis par l'utilisateur</returns>
    public List<string> ObtenirCodeDictionnairesSaisis()
    {
      IEnumerable<string> listeCodeDico = this.CurrentEntities.Select(dictionnaire => dictionnaire.CodeDictionnaire);
      List<string> listeResultat = new List<string>();
      string typeDico = string.Empty;
      string niveauDico = string.Empty;
      string dicoInexistant = string.Empty;
      BusinessResult<Dictionnaire> resultatKey = new BusinessResult<Dictionnaire>();

      foreach (string codeDictionnaire in listeCodeDico)
      {
        resultatKey = InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity(codeDictionnaire);
        if (CheckBusinessResult(resultatKey) && (resultatKey.Value != null))
        {
          // Each result is built as type + level padded to 5 digits + code. For example, level 42
          // gives "00042", so the result is the type followed by "00042" and then the code.
          typeDico = EnumHelper.GetDataValue(resultatKey.Value.Structure.TypeDico);
          if (!resultatKey.Value.Structure.Niveau.HasValue)
          {
            // A missing level is encoded as five zeros to keep the width fixed.
            niveauDico = "00000";
          }
          else
          {
            niveauDico = resultatKey.Value.Structure.Niveau.Value.ToString(System.Globalization.CultureInfo.CurrentCulture).PadLeft(5, '0');
          }
          listeResultat.Add(typeDico + niveauDico + codeDictionnaire);
        }
        else if (CheckBusinessResult(resultatKey))
        {
          // SI LA RECUP DU DICO EST OK, FAIRE TQT
          dicoInexistant = _ListeDictionnairesInexistantsEnBase.FirstOrDefault(ldieb => string.Equals(ldieb.Substring(7), codeDictionnaire));
          // MAIS SI IL EST BIEN DANS LA LISTE DES DICO INEXISTANTS,
          // ALORS RECUPERER SA VALEUR "COMPLETE" si votre dictionnaire est vide vous l' avez rajouté en ajoutant 7 digit au début
          if (!dicoInexistant.IsNullOrEmpty())
          {
            listeResultat.Add(dicoInexistant);
          }
        }
      }
      return listeResultat;
    }

    /// <summary>
    /// Method qui permet de contruire la liste des dictionnaires de l'UI à partir de la liste des dictionnaires
    /// </summary>
    static List<DictionnaireUI> ConstruireDictionnaireUI(List<Dictionnaire> listeDictionnaire)
    {
      DictionnaireUI dictionnaireUI;
      List<DictionnaireUI> listeDico = new List<DictionnaireUI>();

      foreach (Dictionnaire Dictionnaire in listeDictionnaire)
      {
        dictionnaireUI = new DictionnaireUI();
        // Each row gets a new key, so the rows stay distinct from one another.
        dictionnaireUI.Key = Guid.NewGuid();
        dictionnaireUI.CodeDictionnaire = Dictionnaire.Code;
        dictionnaireUI.LibelleDictionnaire = Dictionnaire.Libelle;
        
        // Placeholders for unknown codes have a null Structure, so their perimeter stays empty.
        if (Dictionnaire.Structure != null)
        {
          dictionnaireUI.PerimetreDictionnaire = Dictionnaire.Structure.Proprietaire;
        }
        
        listeDico.Add(dictionnaireUI);
      }
      return listeDico;
    }
  }
}
