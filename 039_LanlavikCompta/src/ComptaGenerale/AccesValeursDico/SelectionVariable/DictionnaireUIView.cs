using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Lookup;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable
{
   /// <summary>
   /// Définition de la vue Dictionnaire
   /// </summary>
   public class DictionnaireUIView : EntityViewBase<DictionnaireUI>
   {
      #region Références aux propriétés

      /// <summary>
      /// Permet de savoir si les cases seront cochées ou décochées
      /// </summary>
      public static readonly EntityViewBase<DictionnaireUI>.ViewValueProperty<DictionnaireUIView, Boolean> EstTableauCocherProperty =
         new EntityViewBase<DictionnaireUI>.ViewValueProperty<DictionnaireUIView, Boolean>("EstTableauCocher");

      #region Generated References

      #region PROPRIETES VUE

      /// <summary>
      ///   Reference to PROPRIETES VUE properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityInstanceProperty<DictionnaireUI, DictionnaireUIView>
         DictionnaireUIViewInstance = new EntityInstanceProperty<DictionnaireUI, DictionnaireUIView>();

      #endregion


      #region PROPRIETES EDITION

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.String>
         CodeDictionnaireProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.String>("CodeDictionnaire");

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.String>
         CodeVariableProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.String>("CodeVariable");

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.Nullable<System.Int32>>
         IndiceProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.Nullable<System.Int32>>("Indice");

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.Periode>
         PeriodeProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.Periode>("Periode");

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, Lanlavik.Data.EntityKey>
         SubdivisionProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, Lanlavik.Data.EntityKey>("Subdivision");

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire>
         TypeDicoProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire>("TypeDico");

      #endregion


      #region REFERENCES EDITION

      /// <summary>
      ///   Reference to REFERENCES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityReferenceProperty<DictionnaireUI, DictionnaireUIView, VariableDicoUI, VariableDicoUIView>
         VariableProperty = new EntityReferenceProperty<DictionnaireUI, DictionnaireUIView, VariableDicoUI, VariableDicoUIView>("Variable");

      #endregion


      #endregion




      #endregion

      #region Constructeurs

      /// <summary>
      /// Constructeur statique
      /// </summary>
      static DictionnaireUIView()
      {
         DictionnaireUIViewInstance.Validating += DictionnaireUIViewInstance_Validating;
         DictionnaireUIViewInstance.SetDefaultValues += DictionnaireUIViewInstance_SetDefaultValues;
         CodeDictionnaireProperty.Changed += CodeDictionnaireProperty_Changed;
         CodeDictionnaireProperty.IsNullable = false;
         CodeVariableProperty.IsNullable = false;
         SubdivisionProperty.IsNullable = false;
      }

      /// <summary>
      /// Constructeur
      /// </summary>
      public DictionnaireUIView()
      {
         // Dictionnaire
         DictionnaireLookupModule.LookupEvents[(InputPropertyDescriptor)CodeDictionnaireProperty].Initialize +=
            LookupEventsManager_FiltrerDictionnaire;

         //Variable
         VariableDicoLookupModule.LookupEvents[(InputPropertyDescriptor)CodeVariableProperty].Initialize +=
            LookupEventsManager_FiltrerVariables;

         //SousDivision
         SousDivisionDicoLookupModule.LookupEvents[(InputPropertyDescriptor)SubdivisionProperty].Initialize += LookupEventsManager_FiltrerSousDivision;

      }

      #endregion

      #region Méthodes

      /// <summary>
      /// Lie le dictionnaire sélectionné au Selfinder
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void LookupEventsManager_FiltrerDictionnaire(object sender, InitializeLookupModuleEventArgs<DictionnaireFiltre> e)
      {
         if (Parametres == null)
            return;

         if (Parametres.ListeCodeDico != null)
         {
            e.Params.ListeCodeDictionnaire = Parametres.ListeCodeDico;
         }
         if (Parametres.ListeTypeDico != null)
         {
            e.Params.ListeTypeDico = Parametres.ListeTypeDico;
         }
         if (Parametres.ListeTypeObjet != null)
         {
            e.Params.ListeObjetAccepte = Parametres.ListeTypeObjet;
         }
         if (Parametres.TypeTableauDico.HasValue)
         {
            if (Parametres.TypeTableauDico.GetValueOrDefault())
            {
               e.Params.EstTableau = true;
            }
            else
            {
               e.Params.EstTableau = false;
            }
         }

         if (Parametres.ListeTypePeriodicite != null)
         {
            e.Params.ListeTypePeriodicite = Parametres.ListeTypePeriodicite;
         }
      }

      /// <summary>
      /// Lie le dictionnaire sélectionné au Selfinder
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void LookupEventsManager_FiltrerVariables(object sender, InitializeLookupModuleEventArgs<VariableDicoFiltre> e)
      {
         e.Params.ListeCodeDictionnaire = new List<string> { CodeDictionnaire };
         e.Params.EstSelectionVariable = true;

         if (Parametres != null)
         {
            if (Parametres.ListeTypeVariable != null)
            {
               e.Params.ListeTypeVariable = Parametres.ListeTypeVariable;
            }
            if (Parametres.ListeTypeObjet != null)
            {
               e.Params.ListeCibleDictionnaire = Parametres.ListeTypeObjet;
            }
         }
      }

      /// <summary>
      /// Lie le dictionnaire sélectionné au Selfinder
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void LookupEventsManager_FiltrerSousDivision(object sender, InitializeLookupModuleEventArgs<SousDivisionDicoFiltre> e)
      {
         e.Params.CodeDictionnaire = CodeDictionnaire;
      }
      /// <summary>
      /// Set des valeurs par défaut a la création de l'entité
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private static void DictionnaireUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DictionnaireUI, DictionnaireUIView> e)
      {
         e.NewEntity.Indice = 1;
         e.NewEntity.Subdivision = new EntityKey(typeof(Object));
         e.NewEntity.Subdivision.AddValue("Code", string.Empty);
         e.NewEntity.Subdivision.AddValue("CodeDictionnaire", string.Empty);
      }

      /// <summary>
      /// Déclancher après la sélectation d'un dictionnaire
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private static void CodeDictionnaireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DictionnaireUI, DictionnaireUIView, string> e)
      {
         // Initialiser le code variable
         e.EntityView.CodeVariable = string.Empty;

         // Subdivisions
         e.EntityView.Subdivision = CreerEntityKey(e.CurrentValue, "");

         // Remplir le dictionnaire
         VariableDicoFiltre filtre = new VariableDicoFiltre
         {
            ListeCodeDictionnaire = new List<string> { e.EntityView.CodeDictionnaire },
            EstSelectionVariable = true,
         };

         if (e.EntityView.Parametres != null)
         {
            if (e.EntityView.Parametres.ListeTypeVariable != null)
            {
               filtre.ListeTypeVariable = e.EntityView.Parametres.ListeTypeVariable;
            }
            if (e.EntityView.Parametres.ListeTypeObjet != null)
            {
               filtre.ListeCibleDictionnaire = e.EntityView.Parametres.ListeTypeObjet;
            }
         }
         BusinessResult<IEnumerable<Variable>> result = e.EntityView.Module.InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description)
            .DonnerVariableFiltree(filtre);

         if (e.EntityView.CheckBusinessResult(result))
         {
            if (result.Value != null && result.Value.Count() > 0)
            {
               e.EntityView.CodeVariable = result.Value.First().Code;
            }
         }

         // SousDivision
         SousDivisionDicoFiltre filtreSousDivision = new SousDivisionDicoFiltre { CodeDictionnaire = e.EntityView.CodeDictionnaire };
         BusinessResult<IEnumerable<SousDivisionDico>> resultSubdivision = e.EntityView.Module.InstanceFor<SousDivisionDicoDataProvider>(SousDivisionDicoDataProvider.Description).DonnerSousDivisionFiltree(filtreSousDivision);

         if (e.EntityView.CheckBusinessResult(resultSubdivision))
         {
            if (resultSubdivision.Value != null && resultSubdivision.Value.Count() > 0)
            {
               e.EntityView.Subdivision = CreerEntityKey(e.CurrentValue, resultSubdivision.Value.First().Code);
            }
         }

      }

      /// <summary>
      /// Validation de l'entité
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private static void DictionnaireUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DictionnaireUI, DictionnaireUIView> e)
      {
         DictionnaireUI dictionnaire = e.EntityView.UpdatingEntity;

         if (String.IsNullOrEmpty(dictionnaire.CodeDictionnaire))
         {
            e.BusinessResult.AddError(() => e.EntityView.CodeDictionnaire, BusinessErrorKindsCompta.Common.DonneeObligatoire,
               "ComptaGenerale.AccesValeursDico.SelectionVariableForm.DictionnaireObligatoire");
         }

         if (String.IsNullOrEmpty(dictionnaire.CodeVariable))
         {
            e.BusinessResult.AddError(() => e.EntityView.CodeVariable, BusinessErrorKindsCompta.Common.DonneeObligatoire,
               "ComptaGenerale.AccesValeursDico.SelectionVariableForm.VariableObligatoire");
         }
      }

      /// <summary>
      /// Donner le dictionnaire sélecionné
      /// </summary>
      /// <param name="codeDictionnaire"></param>
      /// <returns></returns>
      public Dictionnaire DonneDictionnaire(string codeDictionnaire)
      {
         Dictionnaire dictionnaire = null;
         if (!String.IsNullOrEmpty(codeDictionnaire))
         {
            // Récupérer le dictionnaire
            var dico = Module.InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity(codeDictionnaire);

            if (CheckBusinessResult(dico))
            {
               if (dico.Value != null)
               {
                  dictionnaire = dico.Value;
               }
            }
         }
         return dictionnaire;
      }

      /// <summary>
      /// Savoir si le dictionnaire en paramètre est associé
      /// </summary>
      /// <param name="dictionnaire"></param>
      /// <returns></returns>
      public static Boolean EstAssocieOuTableau(Dictionnaire dictionnaire)
      {
         Boolean resultat = false;

         if (dictionnaire != null)
         {
            if (dictionnaire.Structure.Cible == CibleDictionnaire.ClasseCompteComplet
               || dictionnaire.Structure.EstTableau)
            {
               resultat = true;
            }
         }
         return resultat;
      }

      /// <summary>
      /// Savoir si le dictionnaire en paramètre est associé
      /// </summary>
      /// <param name="codeDictionnaire"></param>
      /// <returns></returns>
      public Boolean EstAssocieOuTableau(String codeDictionnaire)
      {
         Boolean resultat = false;

         if (!String.IsNullOrEmpty(codeDictionnaire))
         {
            resultat = EstAssocieOuTableau(DonneDictionnaire(codeDictionnaire));
         }

         return resultat;
      }

      /// <summary>
      /// Savoir si le dictionnaire est périodique
      /// </summary>
      /// <param name="codeDictionnaire"></param>
      /// <returns></returns>
      private Boolean EstPeriodique(String codeDictionnaire)
      {
         Boolean resultat = false;

         Dictionnaire dictionnaire = DonneDictionnaire(codeDictionnaire);

         if (dictionnaire != null)
         {
            if (dictionnaire.Structure.EstPeriodique)
            {
               resultat = true;
            }
         }

         return resultat;
      }

      #endregion

      #region properties
      /// <summary>
      /// Gestion de la désactivation des variables de tableau
      /// </summary>
      [DependOn("CodeDictionnaire")]
      public RightType VariableAccessible
      {
         get
         {
            if (CodeDictionnaire == null) return RightType.ReadOnly;
            return RightType.Update;
         }
      }

      /// <summary>
      /// Savoir si le choix de la période est visible
      /// </summary>
      [DependOn("CodeDictionnaire")]
      public RightType PeriodeVisible
      {
         get
         {
            RightType droit = RightType.Hidden;
            if (Parametres != null)
            {
               if (Parametres.MontrerChoixPeriode
                  && EstPeriodique(CodeDictionnaire))
               {
                  droit = RightType.Update;
               }
            }
            else if (EstPeriodique(CodeDictionnaire))
            {
               droit = RightType.Update;
            }
            return droit;
         }
      }

      /// <summary>
      /// Libellé dictionnaire
      /// </summary>
      [DependOn("CodeDictionnaire")]
      public string LibelleDictionnaire
      {
         get
         {
            String libelle = String.Empty;
            var dico = DonneDictionnaire(CodeDictionnaire);
            if (dico != null)
            {
               libelle = dico.Libelle;
            }
            return libelle;
         }
      }

      /// <summary>
      /// Libellé variable
      /// </summary>
      [DependOn("CodeVariable")]
      public string LibelleVariable
      {
         get
         {
            String libelle = String.Empty;
            if (!String.IsNullOrEmpty(CodeVariable))
            {
               // Récupérer la variable
               var result = Module.InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description).KeyToEntity(CodeVariable);
               if (result != null)
               {
                  libelle = result.Structure.Libelle;
               }
            }
            return libelle;
         }
      }

      /// <summary>
      /// Création de la clé de la table d'association
      /// </summary>
      /// <param name="codeDictionnaire"></param>
      /// <param name="subdivision"></param>
      /// <returns></returns>
      public static EntityKey CreerEntityKey(string codeDictionnaire, string subdivision)
      {
         EntityKey subdivisionKey = new EntityKey(typeof(SousDivisionDico));
         subdivisionKey.AddValue(SousDivisionDico.PropertyName.CodeDictionnaire, codeDictionnaire);
         subdivisionKey.AddValue(SousDivisionDico.PropertyName.Code, subdivision);
         return subdivisionKey;
      }

      /// <summary>
      /// Libellé de la subdivision
      /// </summary>
      [DependOn("CodeDictionnaire")]
      [DependOn("Subdivision")]
      public string LibelleSubdivision
      {
         get
         {
            String libelle = String.Empty;
            if (!String.IsNullOrEmpty(Subdivision["Code"].ToString()))
            {
               // Récupérer la subdivision
               var key = CreerEntityKey(CodeDictionnaire, Subdivision["Code"].ToString());
               var result = Module.InstanceFor<SousDivisionDicoDataProvider>(SousDivisionDicoDataProvider.Description).KeyToEntity(key);
               if (CheckBusinessResult(result))
               {
                  if (result.Value != null)
                  {
                     libelle = result.Value.Libelle;
                  }
               }
            }
            return libelle;
         }
      }
      #endregion

      #region IHM

      #region PROPRIETES VUE

      /// <summary>
      /// Permet de savoir si la case du tableau doit être cochée ou décochée
      /// </summary>
      public Boolean EstTableauCocher
      {
         get
         {
            return GetValue(EstTableauCocherProperty);
         }
         set
         {
            SetValue(EstTableauCocherProperty, value);
         }
      }

      /// <summary>
      /// Paramètres pour la sélection du dictionnaire
      /// </summary>
      public ParamSelectionVariable Parametres { get; set; }
      #endregion
      #endregion
      #region Generated Properties
      #region PROPRIETES EDITION

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public System.String CodeDictionnaire
      {
         get
         {
            return GetValue(CodeDictionnaireProperty);
         }

         set
         {
            SetValue(CodeDictionnaireProperty, value);
         }
      }

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public System.String CodeVariable
      {
         get
         {
            return GetValue(CodeVariableProperty);
         }

         set
         {
            SetValue(CodeVariableProperty, value);
         }
      }

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public System.Nullable<System.Int32> Indice
      {
         get
         {
            return GetValue(IndiceProperty);
         }

         set
         {
            SetValue(IndiceProperty, value);
         }
      }

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.Periode Periode
      {
         get
         {
            return GetValue(PeriodeProperty);
         }

         set
         {
            SetValue(PeriodeProperty, value);
         }
      }

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public Lanlavik.Data.EntityKey Subdivision
      {
         get
         {
            return GetValue(SubdivisionProperty);
         }

         set
         {
            SetValue(SubdivisionProperty, value);
         }
      }

      /// <summary>
      ///   Reference to PROPRIETES EDITION properties.
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeDictionnaire TypeDico
      {
         get
         {
            return GetValue(TypeDicoProperty);
         }

         set
         {
            SetValue(TypeDicoProperty, value);
         }
      }

      #endregion


      #region REFERENCES EDITION
      /// <summary>
      /// <para>Gets the value of 'Variable' property.</para>
      /// <para>Domaine: [13625] Comptabilité générale</para>
      /// </summary>
      [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public VariableDicoUIView Variable
      {
         get
         {
            return GetValue(VariableProperty);
         }

      }

      #endregion


      #endregion
   }
}
