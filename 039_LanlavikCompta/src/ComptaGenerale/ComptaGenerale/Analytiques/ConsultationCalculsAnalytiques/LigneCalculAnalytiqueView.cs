using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationCalculsAnalytiques
{
  /// <summary>
  /// Ligne de calcul analytique
  /// </summary>
  public class LigneCalculAnalytiqueView : EntityViewBase<LigneCalculAnalytique>
  {
    #region Properties

    /// <summary>
    /// Le compte
    /// </summary>
    public static readonly ViewValueProperty<LigneCalculAnalytiqueView, Compte> CompteProperty = new ViewValueProperty<LigneCalculAnalytiqueView, Compte>("Compte");
    public Compte Compte
    {
      get { return GetValue<Compte>(CompteProperty); }
      set { SetValue(CompteProperty, value); }
    }

    /// <summary>
    /// L'activité
    /// </summary>
    public static readonly ViewValueProperty<LigneCalculAnalytiqueView, Activite> ActiviteProperty = new ViewValueProperty<LigneCalculAnalytiqueView, Activite>("Activite");

    public Activite Activite
    {
      get { return GetValue<Activite>(ActiviteProperty); }
      set { SetValue(ActiviteProperty, value); }
    }

    /// <summary>
    /// L'activité d'origine du calcul de traitement itératif
    /// </summary>
    public static readonly ViewValueProperty<LigneCalculAnalytiqueView, Activite> ActiviteOrigineRepartitionProperty = new ViewValueProperty<LigneCalculAnalytiqueView, Activite>("ActiviteOrigineRepartition");

    public Activite ActiviteOrigineRepartition
    {
      get { return GetValue<Activite>(ActiviteOrigineRepartitionProperty); }
      set { SetValue(ActiviteOrigineRepartitionProperty, value); }
    }

    public string RegroupementBalanceAnalytique
    {
      get
      {
        return this.Compte.CompteInfosBase.Compte + EnumHelper.GetResourceString(this.ClasseEcriture);
      }
    }

    /// <summary>
    /// Nom de la colonne de regroupement
    /// </summary>
    public static readonly string RegroupementBalanceAnalytiquePropertyName = "RegroupementBalanceAnalytique";

    public string OrdreBalanceAnalytique
    {
      get
      {
        return this.Compte.CompteInfosBase.Compte + EnumHelper.GetResourceString(this.ClasseEcriture);
      }
    }

    /// <summary>
    /// Nom de la colonne de tri
    /// </summary>
    public static readonly string OrdreBalanceAnalytiquePropertyName = "OrdreBalanceAnalytique";
    #endregion Properties

    #region Instance EntityView Property

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView> LigneCalculAnalytiqueViewInstance = new EntityInstanceProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView>();

    #endregion

    #region EntityValueProperty

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'ExerciceId'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Guid> ExerciceIdProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Guid>("ExerciceId");

    /// <summary>
    /// ExerciceId
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid ExerciceId
    {
      get
      {
        return this.GetValue<System.Guid>(ExerciceIdProperty);
      }
      set
      {
        this.SetValue<System.Guid>(ExerciceIdProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'CompteId'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Guid> CompteIdProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Guid>("CompteId");

    /// <summary>
    /// CompteId
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid CompteId
    {
      get
      {
        return this.GetValue<System.Guid>(CompteIdProperty);
      }
      set
      {
        this.SetValue<System.Guid>(CompteIdProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'Id'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<System.Guid>> IdProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<System.Guid>>("Id");

    /// <summary>
    /// Id
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Guid> Id
    {
      get
      {
        return this.GetValue<System.Nullable<System.Guid>>(IdProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.Guid>>(IdProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'MouvementId'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<System.Guid>> MouvementIdProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<System.Guid>>("MouvementId");

    /// <summary>
    /// MouvementId
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Guid> MouvementId
    {
      get
      {
        return this.GetValue<System.Nullable<System.Guid>>(MouvementIdProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.Guid>>(MouvementIdProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'ClasseEcriture'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> ClasseEcritureProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>("ClasseEcriture");

    /// <summary>
    /// ClasseEcriture
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture ClasseEcriture
    {
      get
      {
        return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>(ClasseEcritureProperty);
      }
      set
      {
        this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>(ClasseEcritureProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'EstStructure'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<bool>> EstStructureProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<bool>>("EstStructure");

    /// <summary>
    /// EstStructure
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstStructure
    {
      get
      {
        return this.GetValue<System.Nullable<bool>>(EstStructureProperty);
      }
      set
      {
        this.SetValue<System.Nullable<bool>>(EstStructureProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'EstAffectationIndirecte'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<bool>> EstAffectationIndirecteProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<bool>>("EstAffectationIndirecte");

    /// <summary>
    /// EstAffectationIndirecte
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstAffectationIndirecte
    {
      get
      {
        return this.GetValue<System.Nullable<bool>>(EstAffectationIndirecteProperty);
      }
      set
      {
        this.SetValue<System.Nullable<bool>>(EstAffectationIndirecteProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'NiveauCreation'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<int>> NiveauCreationProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<int>>("NiveauCreation");

    /// <summary>
    /// NiveauCreation
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<int> NiveauCreation
    {
      get
      {
        return this.GetValue<System.Nullable<int>>(NiveauCreationProperty);
      }
      set
      {
        this.SetValue<System.Nullable<int>>(NiveauCreationProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'NiveauRepartition'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<int>> NiveauRepartitionProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<int>>("NiveauRepartition");

    /// <summary>
    /// NiveauRepartition
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<int> NiveauRepartition
    {
      get
      {
        return this.GetValue<System.Nullable<int>>(NiveauRepartitionProperty);
      }
      set
      {
        this.SetValue<System.Nullable<int>>(NiveauRepartitionProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'MontantDebit'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> MontantDebitProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("MontantDebit");

    /// <summary>
    /// MontantDebit
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> MontantDebit
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(MontantDebitProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(MontantDebitProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'MontantCredit'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> MontantCreditProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("MontantCredit");

    /// <summary>
    /// MontantCredit
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> MontantCredit
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(MontantCreditProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(MontantCreditProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'Quantite1Debit'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> Quantite1DebitProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("Quantite1Debit");

    /// <summary>
    /// Quantite1Debit
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> Quantite1Debit
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(Quantite1DebitProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(Quantite1DebitProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'Quantite1Credit'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> Quantite1CreditProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("Quantite1Credit");

    /// <summary>
    /// Quantite1Credit
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> Quantite1Credit
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(Quantite1CreditProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(Quantite1CreditProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'Quantite2Debit'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> Quantite2DebitProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("Quantite2Debit");

    /// <summary>
    /// Quantite2Debit
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> Quantite2Debit
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(Quantite2DebitProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(Quantite2DebitProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'Quantite2Credit'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> Quantite2CreditProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("Quantite2Credit");

    /// <summary>
    /// Quantite2Credit
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> Quantite2Credit
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(Quantite2CreditProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(Quantite2CreditProperty, value);
      }
    }

    #endregion

    #region EntityListProperty

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'ListeActivite'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, ActiviteCalculAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView> ListeActiviteProperty = new EntityListProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, ActiviteCalculAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView>("ListeActivite");

    /// <summary>
    /// ListeActivite
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView> ListeActivite
    {
      get
      {
        return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView>>(ListeActiviteProperty);
      }
    }

    #endregion

    #region EntityReferenceProperty

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'ActiviteOrigine'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, ActiviteCalculAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView> ActiviteOrigineProperty = new EntityReferenceProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, ActiviteCalculAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView>("ActiviteOrigine");

    /// <summary>
    /// ActiviteOrigine
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView ActiviteOrigine
    {
      get
      {
        return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.ActiviteCalculAnalytiqueView>(ActiviteOrigineProperty);
      }
    }

    #endregion

    #region AgreRestrictedProperty

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'SoldeFiscal'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> SoldeFiscalProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("SoldeFiscal");

    /// <summary>
    /// SoldeFiscal
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> SoldeFiscal
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(SoldeFiscalProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(SoldeFiscalProperty, value);
      }
    }

    /// <summary>
    /// Description property for entity 'LigneCalculAnalytique', property 'SoldeGestion'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>> SoldeGestionProperty = new EntityValueProperty<LigneCalculAnalytique, LigneCalculAnalytiqueView, System.Nullable<decimal>>("SoldeGestion");

    /// <summary>
    /// SoldeGestion
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> SoldeGestion
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(SoldeGestionProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(SoldeGestionProperty, value);
      }
    }

    #endregion
  }
}
