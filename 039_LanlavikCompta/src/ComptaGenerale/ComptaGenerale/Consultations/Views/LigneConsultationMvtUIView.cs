using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Forms;
using GuidHelper = Lanlavik.GuidHelper;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using System.Windows.Media;
using FontStyle = System.Drawing.FontStyle;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
  /// <summary>
  /// View d'une ligne de consultation des mouvements.
  /// </summary>
  public class LigneConsultationMvtUIView : EntityViewBase<LigneConsultationMvtUI>
  {
    /// <summary>
    /// Représente la propriété PU1.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>> PU1Property = new ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>>("PU1");

    /// <summary>
    /// Représente la propriété PU2.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>> PU2Property = new ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>>("PU2");
    
    private static CFGIP.General.Production.Devises.DeviseEntreprise _precDevise = null;

    /// <summary>
    /// Retourne le DatProvider pour les mouvements
    /// </summary>
    public ConsultationMvtDataProvider DataProviderEcriture
    {
      get { return Module.InstanceFor<ConsultationMvtDataProvider>(ConsultationMvtDataProvider.Description); }
    }

    private PeriodeDataProvider FournisseurPeriode
    {
      get { return Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
    }

    /// <summary>
    /// Retourne la devise courante pour la vue.
    /// </summary>
    public DeviseEntreprise DeviseCourante
    {
      get
      {
        BusinessResult<DeviseEntreprise> dev = null;
        string codeDevise = this.CodeDevise;

        // Si la devise n'est pas renseignée , on affiche la devise du dossier
        if (string.IsNullOrWhiteSpace(codeDevise))
        {
          codeDevise = Compta.Common.EntreeComptaUIContext.DefaultContext.DeviseParDefautId;
        }

        if (_precDevise == null || string.Equals(codeDevise, _precDevise.Id) == false)
        {
          dev = Module.InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseEntreprise(codeDevise, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);

          if (CheckBusinessResult(dev) && dev.Value != null)
          {
            _precDevise = dev.Value;
            return dev.Value;
          }
          else
          {
            _precDevise = null;
            return null;
          }
        }
        else
        {
          return _precDevise;
        }
      }
    }

    /// <summary>
    /// Récupère la chaine de caractères au bon format montant
    /// </summary>
    public string FormatMontantDevise
    {
      get
      {
        return DeviseCourante != null ? FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, DeviseCourante.PrecisionPu) : "";
      }
    }


    /// <summary>
    /// Recupère l'info bulle du montant du crédit en devise
    /// </summary>
    [DependOn("CodeDevise")]
    [DependOn("MontantCreditDevise")]
    public string InfoBulleMontantCreditDevise
    {
      get
      {
        if (!string.IsNullOrWhiteSpace(CodeDevise) && MontantCreditDevise.HasValue)
        {
          return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.InfobulleMontantDevise", CodeDevise, FormatsHelperDecimalExtensions.ToStringMontantFormate(MontantCreditDevise, DeviseCourante.PrecisionPu));
        }

        return null;
      }
    }

    /// <summary>
    /// Recupère l'info bulle du montant du débit en devise
    /// </summary>
    [DependOn("CodeDevise")]
    [DependOn("MontantDebitDevise")]
    public string InfoBulleMontantDebitDevise
    {
      get
      {
        if (!string.IsNullOrWhiteSpace(CodeDevise) && MontantDebitDevise.HasValue)
        {
          return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.InfobulleMontantDevise", CodeDevise, FormatsHelperDecimalExtensions.ToStringMontantFormate(MontantDebitDevise, DeviseCourante.PrecisionPu));
        }

        return null;
      }
    }

    /// <summary>
    /// Récupere le prix unitaire de la quantité 1
    /// </summary>
    [DependOn("MontantCredit")]
    [DependOn("MontantDebit")]
    [DependOn("Quantite1")]
    public Decimal? PU1
    {
      get
      {
        if (Quantite1.GetValueOrDefault() != 0)
        {
          return System.Math.Abs((MontantDebit.GetValueOrDefault() - MontantCredit.GetValueOrDefault()) / Quantite1.GetValueOrDefault());
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Récupere le prix unitaire de la quantité 2
    /// </summary>
    [DependOn("MontantCredit")]
    [DependOn("MontantDebit")]
    [DependOn("Quantite2")]
    public Decimal? PU2
    {
      get
      {
        if (Quantite2.GetValueOrDefault() != 0)
        {
          return System.Math.Abs((MontantDebit.GetValueOrDefault() - MontantCredit.GetValueOrDefault()) / Quantite2.GetValueOrDefault());
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Récupère l'écriture de ventilation de la ligne
    /// </summary>
    public EcritureConsultationMvtUI Ecriture
    {
      get
      {        
        if (Module != null)
        {
          return DataProviderEcriture.GetEcriture(EcritureId);
        }
        return new EcritureConsultationMvtUI();
      }
    }

    private string _infoBulle;

    public string InfoBulle
    {
      get
      {
        if (_infoBulle == null)
        {
          _infoBulle = ConsultationMvtUIRules.ObtenirInfoBulleLigne(EstCompteLie.GetValueOrDefault(), CompteMouvement);
        }

        return _infoBulle;
      }
    }
    
     /// <summary>
    /// Recuperer les attributs de repésentation de la colonne de la date.
    /// </summary>    
    public Brush CouleurTexteDtMvt
    {
      get
      {
        return ConsultationMvtUIRules.ObtenirCouleurTexteDtMvt(this);
      }
    }

    /// <summary>
    /// Recuperer les attributs de repésentation de la ligne - [Text].
    /// </summary>    
    public Brush CouleurTexteLigne
    {
      get
      {
        return ConsultationMvtUIRules.ObtenirCouleurTexteLigne(this);
      }
    }

    /// <summary>
    /// Récuperer le nom de l'icone de document GED
    /// </summary>
    [DependOn("Ecriture.ExisteDocumentGED")]
    public string NomIconeDocumentGED
    {
      get
      {
        if (Ecriture != null)
        {
          return ConsultationMvtUIRules.ObtenirNomIconeDocumentGED(Ecriture.ExisteDocumentGED);
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Récupère le code de compte de contrepartie
    /// </summary>
    public string CptContrepartieCode
    {
      get
      {
        if (!GuidHelper.IsNullOrEmpty(CptContrepartieId))
        {
          BusinessResult<Compte> resultRecupCompteAdverse = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(Ecriture.DossierId, Ecriture.ExerciceId, CptContrepartieId.Value);
          if (CheckBusinessResult(resultRecupCompteAdverse) && resultRecupCompteAdverse.Value != null)
          {
            return resultRecupCompteAdverse.Value.CompteInfosBase.Compte;
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Récuperer le nom de l'icone de commentaire d'écriture 
    /// </summary>
    public string NomIconeCommentaireEcriture
    {
      get
      {
        return ConsultationMvtUIRules.ObtenirNomIconeCommentaireEcriture(Ecriture.Commentaire);
      }
    }

    /// <summary>
    /// Recuperer le nom de l'icone de verrouillage du mouvement
    /// </summary>
    public string NomIconeVerrouillageMouvement
    {
      get
      {
        return ConsultationMvtUIRules.ObtenirNomIconeVerrou(this);
      }
    }

    private Compte _compte;

    /// <summary>
    /// Récupère le compte du mouvement
    /// </summary>
    public Compte CompteMouvement
    {
      get
      {
        if (_compte == null)
        {
          BusinessResult<Compte> resultCharg = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(Ecriture.DossierId, Ecriture.ExerciceId, CompteId);
          if (CheckBusinessResult(resultCharg))
          {
            _compte = resultCharg.Value;
          }
        }

        return _compte;
      }
    }
    public string CommentaireTooltip
    {
      get
      {
        if (!string.IsNullOrEmpty(Ecriture?.Commentaire))
        {
          if (RTFHelper.IsRtf(Ecriture.Commentaire))
          {
            using (RichTextBox rtb = new RichTextBox())
            {
              rtb.Rtf = Ecriture.Commentaire;
              return rtb.Text;
            }
          }
          else
          {
            return Ecriture.Commentaire;
          }
        }
        else
        {
          return null;
        }
      }
    }

    public DateTime DateOriginePourTri
    {
      get
      {
        if (DateOrigine.HasValue)
        {
          return DateOrigine.Value;
        }
        else
        {
          return Date.Value;
        }
      }
    }
    
    #region Droit cellule

    /// <summary>Obtient le droit à la cellule Quantité 1.</summary>
    /// <value>Le droit à la cellule Quantité 1.</value>
    public RightType DroitCelluleQuantite1
    {
      get { return DroitCompte(TypeAutreDonneeCpt.Quantite1); }
    }

    /// <summary>Obtient le droit à la cellule Quantité 2.</summary>
    /// <value>Le droit à la cellule Quantité 2.</value>
    public RightType DroitCelluleQuantite2
    {
      get { return DroitCompte(TypeAutreDonneeCpt.Quantite2); }
    }

    /// <summary>Obtient le droit à la cellule Numéro.</summary>
    /// <value>Le droit à la cellule Numéro .</value>
    public RightType DroitCelluleNumero
    {
      get { return DroitCompte(TypeAutreDonneeCpt.Numero); }
    }

    /// <summary>Obtient le droit à la cellule Date 1.</summary>
    /// <value>Le droit à la cellule Date 1.</value>
    public RightType DroitCelluleDate1
    {
      get { return DroitCompte(TypeAutreDonneeCpt.Date1); }
    }

    /// <summary>Obtient le droit à la cellule Date 2.</summary>
    /// <value>Le droit à la cellule Date 2.</value>
    public RightType DroitCelluleDate2
    {
      get { return DroitCompte(TypeAutreDonneeCpt.Date2); }
    }

    /// <summary>Obtient le droit à la cellule Qualifiant mouvement.</summary>
    /// <value>Le droit à la cellule Qualifiant mouvement.</value>
    public RightType DroitCelluleQualifiantMvt
    {
      get { return RightType.Update; }
    }

    private RightType DroitCompte(TypeAutreDonneeCpt typeAutreDonneeCpt)
    {
      if (CompteMouvement != null && EstDonneeExtraComptableModifiable())
      {
        { return ConsultationMvtUIRules.DroitCptDonneeExComptable(CompteMouvement.ListeDonneeExtraCompta, typeAutreDonneeCpt); }
      }
      else
      {
        return RightType.ReadOnly;
      }
    }

    /// <summary>Obtient le droit à la cellule Libellé.</summary>
    /// <value>Le droit à la cellule Libellé.</value>
    /// <remarks>
    /// Ponctuellement il peut falloir modifier le droit sur la cellule, en fonction du droit sur les 
    /// données extracomptables du compte. Par exemple le mouvement est il verrouillé, etc...
    /// </remarks>
    public RightType DroitCelluleLibelle
    {
      get
      {
        if (EstDonneeExtraComptableModifiable())
        {
          return RightType.Update;
        }
        else
        {
          return RightType.ReadOnly;
        }
      }
    }

    private Boolean EstDonneeExtraComptableModifiable()
    {
      var estVerrou = EstVerrouille == true;

      if (!estVerrou && !Ecriture.DateValidation.HasValue)
      {
        var resultatExercice = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(Ecriture.DossierId, Ecriture.ExerciceId);

        if (CheckBusinessResult(resultatExercice))
        {
          if (resultatExercice.Value != null && !ExerciceRules.EstExerciceClosOuArchive(resultatExercice.Value))
          {
            if (Etat != Enumerations.Etat.Fusion)
            {
              var resultat = FournisseurPeriode.ChargerPeriodeParId(Ecriture.DossierId, Ecriture.PeriodeId);

              if (CheckBusinessResult(resultat) && resultat.Value != null)
              {
                if (resultat.Value.EtatPeriodeId == EtatPeriode.Ouverte)
                {
                  return true;
                }
              }
            }
          }
        }
      }

      return false;
    }
    #endregion

    /// <summary>
    /// Représente la propriété CompteurCouleurCodeLettrage.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Int32> CompteurCouleurCodeLettrageProperty = new ViewValueProperty<LigneConsultationMvtUIView, Int32>("CompteurCouleurCodeLettrage");

    /// <summary>
    /// Représente la propriété CompteurCouleurDatePointage.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Int32> CompteurCouleurDatePointageProperty = new ViewValueProperty<LigneConsultationMvtUIView, Int32>("CompteurCouleurDatePointage");

    /// <summary>
    /// Représente le compteur de couleur du code lettrage.
    /// </summary>    
    /// <remarks>
    /// cette propriété sera incrémenté de 1 par la VM à chaque changement de sélection d'un code lettrage
    /// </remarks>
    public Int32 CompteurCouleurCodeLettrage
    {
      get
      {
        return GetValue(CompteurCouleurCodeLettrageProperty);
      }

      set
      {
        SetValue(CompteurCouleurCodeLettrageProperty, value);
      }
    }
    
    /// <summary>
    /// Représente le compteur de couleur de la date pointée
    /// </summary>    
    /// <remarks>
    /// cette propriété sera incrémenté de 1 par la VM à chaque changement de sélection de date pointée
    /// </remarks>
    public Int32 CompteurCouleurDatePointage
    {
      get
      {
        return GetValue(CompteurCouleurDatePointageProperty);
      }

      set
      {
        SetValue(CompteurCouleurDatePointageProperty, value);
      }
    }

    /// <summary>
    /// Représente la propriété QuantiteSaisie.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>> QuantiteSaisieProperty = new ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>>("QuantiteSaisie", ViewPropertyOptions.NeedEdit);

    /// <summary>
    /// Représente la propriété PUSaisie.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>> PUSaisieProperty = new ViewValueProperty<LigneConsultationMvtUIView, Nullable<Decimal>>("PUSaisie");

    /// <summary>
    /// Représente la saisie de la quantité l'utilisateur
    /// </summary>
    public Decimal? QuantiteSaisie
    {
      get
      {
        return GetValue(QuantiteSaisieProperty);
      }

      set
      {
        SetValue(QuantiteSaisieProperty, value);
      }
    }

    /// <summary>
    /// Représente la saisie du pu par l'utilisateur
    /// </summary>
    public Decimal? PUSaisie
    {
      get
      {
        return GetValue(PUSaisieProperty);
      }

      set
      {
        SetValue(PUSaisieProperty, value);
      }
    }

    /// <summary>
    /// Représente la propriété EstSelectionLettrage.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Boolean> EstSelectionLettrageProperty = new ViewValueProperty<LigneConsultationMvtUIView, Boolean>("EstSelectionLettrage");

    /// <summary>
    /// Représente la propriété EstSelectionP.
    /// </summary>
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, Boolean> EstSelectionPProperty = new ViewValueProperty<LigneConsultationMvtUIView, Boolean>("EstSelectionP");

    /// <summary>
    /// Représente la propriété DroitModificationP.
    /// </summary>    
    public static readonly ViewValueProperty<LigneConsultationMvtUIView, RightType> DroitModificationPProperty = new ViewValueProperty<LigneConsultationMvtUIView, RightType>("DroitModificationP");

    [DependOn("CompteurCouleurCodeLettrage")]
    public FontStyle StyleCodeLettrage
    {
      get
      {
        return FontStyle.Italic;
      }
    }

    [DependOn("CompteurCouleurCodeLettrage")]
    public Brush CouleurCodeLettrage
    {
      get
      {
        if (EstSelectionLettrage == true)
        {
          return Brushes.Green;
        }
        else
        {
          return Brushes.Black;
        }
      }
    }
    [DependOn("CompteurCouleurDatePointage")]
    public Brush CouleurDatePointage
    {
      get
      {
        if (EstSelectionP == true)
        {
          return Brushes.Green;
        }
        else
        {
          return Brushes.Black;
        }
      }
    }

    /// <summary>
    /// Libellé du mode de lettrage
    /// </summary>    
    [DependOn(nameof(ModeLettrageId))]
    public String ModeLettrageLibelle
    {
      get
      {
        if (ModeLettrageId.HasValue)
        {
          return ApplicationResources.Instance.GetString(EnumHelper.GetResourceString<ModeLettrageConsultationMvt>(ModeLettrageId.Value));
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Code lettrage avec le caractère de lettrage partiel
    /// </summary>
    [DependOn(nameof(EstLettragePartiel))]
    [DependOn(nameof(CodeLettrage))]
    public String CodeLettrageVisuel
    {
      get
      {
        if (EstLettragePartiel.GetValueOrDefault())
        {
          return "#" + CodeLettrage;
        }
        else
        {
          return CodeLettrage;
        }
      }

    }

    /// <summary>
    /// Gets or sets la valeur précisant si la ligne est sélectionnée.
    /// </summary>
    public Boolean EstSelectionLettrage
    {
      get
      {
        return GetValue(EstSelectionLettrageProperty);
      }

      set
      {
        SetValue(EstSelectionLettrageProperty, value);
      }
    }

    /// <summary>
    /// Gets or sets la valeur précisant si la ligne est sélectionnée.
    /// </summary>
    public Boolean EstSelectionP
    {
      get
      {
        return GetValue(EstSelectionPProperty);
      }

      set
      {
        SetValue(EstSelectionPProperty, value);
      }
    }

    /// <summary>
    /// Gets or sets valeur représentant le droit d'acces au menu modification dates pointages
    /// </summary>
    public RightType DroitModificationP
    {
      get
      {
        return GetValue(DroitModificationPProperty);
      }

      set
      {
        SetValue(DroitModificationPProperty, value);
      }
    }

    /// <summary>
    /// Recuperer les attributs de repésentation de la colonne du code journal.
    /// </summary>
    public Brush CouleurCodeJournal
    {
      get
      {
        return ConsultationMvtUIRules.ObtenirCouleurCodeJournal(this);
      }
    }

    static LigneConsultationMvtUIView()
    {
      FormaterNumeriques();

      ((ValuePropertyDescriptor<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>)LibelleProperty).MaxLength = Consultations.UIRules.ConsultationMvtUIRules.LibelleMaxLenght;
      ((ValuePropertyDescriptor<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>)NumeroProperty).MaxLength = (Int32)Ecritures.EcritureRules.TailleSaisieNumero;
      ((UpdatablePropertyDescriptor<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>)Quantite1Property).Changed += Quantite1Property_Changed;
      ((UpdatablePropertyDescriptor<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>)Quantite2Property).Changed += Quantite2Property_Changed;

      LigneConsultationMvtUIViewInstance.Initialized += LigneConsultationMvtUIViewInstance_Initialized;
    }

    private static void LigneConsultationMvtUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView> e)
    {
      if (e.Trigger != EntityInstancePropertyInitializedTrigger.Load)
      {
        // le 1er changement incrémente de 1 (inutile)
        e.EntityView.CompteurCouleurDatePointage += 1;
      }
    }

    private static void Quantite2Property_Changed(Object sender, UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> e)
    {
      if (e.EntityView.EstHorsPeriodeOrigine.GetValueOrDefault() == false)
      {
        e.EntityView.Quantite2PourPeriodeConsultation = e.EntityView.Quantite2;
      }
    }

    private static void Quantite1Property_Changed(Object sender, UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> e)
    {
      if (e.EntityView.EstHorsPeriodeOrigine.GetValueOrDefault() == false)
      {
        e.EntityView.Quantite1PourPeriodeConsultation = e.EntityView.Quantite1;
      }
    }

    private static void FormaterNumeriques()
    {
      ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantDebitProperty);
      ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantCreditProperty);
      ComptaViewHelper.Montant.ParametrerPropertyMontant(SoldeProgressifProperty);
      ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantHTProperty);
      ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxTVAProperty, 2);
      ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxTVACalcProperty, 2);
      ComptaViewHelper.Numerique.ParametrerPropertyQuantite(Quantite1Property);
      ComptaViewHelper.Numerique.ParametrerPropertyQuantite(Quantite2Property);
      ComptaViewHelper.Numerique.ParametrerPropertyQuantite(QuantiteSaisieProperty);
      ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxChangeProperty, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.NbDecimalesTauxChange);
    }

    #region Propriétés de l'entité

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView> LigneConsultationMvtUIViewInstance = new EntityInstanceProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView>();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, ClasseEcriture> ClasseEcritureProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, ClasseEcriture>("ClasseEcriture");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> CodeDeviseProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("CodeDevise");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> CodeLettrageProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("CodeLettrage");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> CodeProduitProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("CodeProduit");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> CodeTVAProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("CodeTVA");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> CollaCreationLettrageProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("CollaCreationLettrage");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> CompteProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("Compte");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Guid> CompteIdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Guid>("CompteId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>> CptContrepartieIdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>>("CptContrepartieId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> DateProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("Date");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> Date1Property = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("Date1");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> Date1erEcheanceProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("Date1erEcheance");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> Date2Property = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("Date2");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> DateDeclarationTVAProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("DateDeclarationTVA");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> DateLettrageProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("DateLettrage");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> DateOrigineProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("DateOrigine");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> DatePointageProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("DatePointage");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Guid> EcritureIdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Guid>("EcritureId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>> EstCompteLieProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>>("EstCompteLie");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>> EstHorsPeriodeOrigineProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>>("EstHorsPeriodeOrigine");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>> EstLettragePartielProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>>("EstLettragePartiel");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>> EstVerrouilleProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>>("EstVerrouille");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Enumerations.Etat>> EtatProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Enumerations.Etat>>("Etat");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Guid> IdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Guid>("Id");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> JournalProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("Journal");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>> LettrageDtModifProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<DateTime>>("LettrageDtModif");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>> LettrageIdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>>("LettrageId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> LibelleProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("Libelle");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<ModeLettrageConsultationMvt>> ModeLettrageIdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<ModeLettrageConsultationMvt>>("ModeLettrageId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantCreditProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantCredit");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantCreditDeviseProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantCreditDevise");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantCreditPourPeriodeConsultationProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantCreditPourPeriodeConsultation");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantDebitProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantDebit");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantDebitDeviseProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantDebitDevise");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantDebitPourPeriodeConsultationProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantDebitPourPeriodeConsultation");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantHTProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantHT");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> MontantHTPourPeriodeConsultationProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("MontantHTPourPeriodeConsultation");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>> MvtMaitreIdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>>("MvtMaitreId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> NoPieceProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("NoPiece");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Int32>> NoOrdreProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Int32>>("NoOrdre");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> NumeroProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("Numero");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Int32>> OrdreProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Int32>>("Ordre");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<OrigineCompteLie>> OrigineCompteLieProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<OrigineCompteLie>>("OrigineCompteLie");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>> PossedeVentilationStockProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Boolean>>("PossedeVentilationStock");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<QualifiantMouvement>> QualifiantMouvementProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<QualifiantMouvement>>("QualifiantMouvement");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> Quantite1Property = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("Quantite1");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> Quantite1PourPeriodeConsultationProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("Quantite1PourPeriodeConsultation");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> Quantite2Property = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("Quantite2");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> Quantite2PourPeriodeConsultationProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("Quantite2PourPeriodeConsultation");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> Quantite3Property = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("Quantite3");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> Quantite4Property = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("Quantite4");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> Quantite5Property = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("Quantite5");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>> RapprochementIdProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Guid>>("RapprochementId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> RgpActiviteLibelleProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("RgpActiviteLibelle");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Int32>> RgpActiviteOrdreProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Int32>>("RgpActiviteOrdre");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String> RgpActiviteAffectationProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, String>("RgpActiviteAffectation");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> SoldeProgressifProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("SoldeProgressif");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> TauxTVAProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("TauxTVA");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> TauxTVACalcProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("TauxTVACalc");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<TypeReglement>> TypeReglementProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<TypeReglement>>("TypeReglement");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>> TauxChangeProperty = new EntityValueProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, Nullable<Decimal>>("TauxChange");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView> AffectationsAnalytiqueProperty = new EntityListProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView>("AffectationsAnalytique");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, InfosMvtStockApproUI, InfosMvtStockApproUIView> InfosMvtStockApproProperty = new EntityReferenceProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, InfosMvtStockApproUI, InfosMvtStockApproUIView>("InfosMvtStockAppro");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView> ListeLigneFusionneeProperty = new EntityListProperty<LigneConsultationMvtUI, LigneConsultationMvtUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView>("ListeLigneFusionnee");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ClasseEcriture ClasseEcriture
    {
      get { return GetValue(ClasseEcritureProperty); }
      set { SetValue(ClasseEcritureProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String CodeDevise
    {
      get { return GetValue(CodeDeviseProperty); }
      set { SetValue(CodeDeviseProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String CodeLettrage
    {
      get { return GetValue(CodeLettrageProperty); }
      set { SetValue(CodeLettrageProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String CodeProduit
    {
      get { return GetValue(CodeProduitProperty); }
      set { SetValue(CodeProduitProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String CodeTVA
    {
      get { return GetValue(CodeTVAProperty); }
      set { SetValue(CodeTVAProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String CollaCreationLettrage
    {
      get { return GetValue(CollaCreationLettrageProperty); }
      set { SetValue(CollaCreationLettrageProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String Compte
    {
      get { return GetValue(CompteProperty); }
      set { SetValue(CompteProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid CompteId
    {
      get { return GetValue(CompteIdProperty); }
      set { SetValue(CompteIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid? CptContrepartieId
    {
      get { return GetValue(CptContrepartieIdProperty); }
      set { SetValue(CptContrepartieIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? Date
    {
      get { return GetValue(DateProperty); }
      set { SetValue(DateProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? Date1
    {
      get { return GetValue(Date1Property); }
      set { SetValue(Date1Property, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? Date1erEcheance
    {
      get { return GetValue(Date1erEcheanceProperty); }
      set { SetValue(Date1erEcheanceProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? Date2
    {
      get { return GetValue(Date2Property); }
      set { SetValue(Date2Property, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateDeclarationTVA
    {
      get { return GetValue(DateDeclarationTVAProperty); }
      set { SetValue(DateDeclarationTVAProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateLettrage
    {
      get { return GetValue(DateLettrageProperty); }
      set { SetValue(DateLettrageProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateOrigine
    {
      get { return GetValue(DateOrigineProperty); }
      set { SetValue(DateOrigineProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DatePointage
    {
      get { return GetValue(DatePointageProperty); }
      set { SetValue(DatePointageProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid EcritureId
    {
      get { return GetValue(EcritureIdProperty); }
      set { SetValue(EcritureIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Boolean? EstCompteLie
    {
      get { return GetValue(EstCompteLieProperty); }
      set { SetValue(EstCompteLieProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Boolean? EstHorsPeriodeOrigine
    {
      get { return GetValue(EstHorsPeriodeOrigineProperty); }
      set { SetValue(EstHorsPeriodeOrigineProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Boolean? EstLettragePartiel
    {
      get { return GetValue(EstLettragePartielProperty); }
      set { SetValue(EstLettragePartielProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Boolean? EstVerrouille
    {
      get { return GetValue(EstVerrouilleProperty); }
      set { SetValue(EstVerrouilleProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Enumerations.Etat? Etat
    {
      get { return GetValue(EtatProperty); }
      set { SetValue(EtatProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid Id
    {
      get { return GetValue(IdProperty); }
      set { SetValue(IdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String Journal
    {
      get { return GetValue(JournalProperty); }
      set { SetValue(JournalProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? LettrageDtModif
    {
      get { return GetValue(LettrageDtModifProperty); }
      set { SetValue(LettrageDtModifProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid? LettrageId
    {
      get { return GetValue(LettrageIdProperty); }
      set { SetValue(LettrageIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String Libelle
    {
      get { return GetValue(LibelleProperty); }
      set { SetValue(LibelleProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ModeLettrageConsultationMvt? ModeLettrageId
    {
      get { return GetValue(ModeLettrageIdProperty); }
      set { SetValue(ModeLettrageIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantCredit
    {
      get { return GetValue(MontantCreditProperty); }
      set { SetValue(MontantCreditProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantCreditDevise
    {
      get { return GetValue(MontantCreditDeviseProperty); }
      set { SetValue(MontantCreditDeviseProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantCreditPourPeriodeConsultation
    {
      get { return GetValue(MontantCreditPourPeriodeConsultationProperty); }
      set { SetValue(MontantCreditPourPeriodeConsultationProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantDebit
    {
      get { return GetValue(MontantDebitProperty); }
      set { SetValue(MontantDebitProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantDebitDevise
    {
      get { return GetValue(MontantDebitDeviseProperty); }
      set { SetValue(MontantDebitDeviseProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantDebitPourPeriodeConsultation
    {
      get { return GetValue(MontantDebitPourPeriodeConsultationProperty); }
      set { SetValue(MontantDebitPourPeriodeConsultationProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantHT
    {
      get { return GetValue(MontantHTProperty); }
      set { SetValue(MontantHTProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? MontantHTPourPeriodeConsultation
    {
      get { return GetValue(MontantHTPourPeriodeConsultationProperty); }
      set { SetValue(MontantHTPourPeriodeConsultationProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid? MvtMaitreId
    {
      get { return GetValue(MvtMaitreIdProperty); }
      set { SetValue(MvtMaitreIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String NoPiece
    {
      get { return GetValue(NoPieceProperty); }
      set { SetValue(NoPieceProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Int32? NoOrdre
    {
      get { return GetValue(NoOrdreProperty); }
      set { SetValue(NoOrdreProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String Numero
    {
      get { return GetValue(NumeroProperty); }
      set { SetValue(NumeroProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Int32? Ordre
    {
      get { return GetValue(OrdreProperty); }
      set { SetValue(OrdreProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public OrigineCompteLie? OrigineCompteLie
    {
      get { return GetValue(OrigineCompteLieProperty); }
      set { SetValue(OrigineCompteLieProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Boolean? PossedeVentilationStock
    {
      get { return GetValue(PossedeVentilationStockProperty); }
      set { SetValue(PossedeVentilationStockProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public QualifiantMouvement? QualifiantMouvement
    {
      get { return GetValue(QualifiantMouvementProperty); }
      set { SetValue(QualifiantMouvementProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? Quantite1
    {
      get { return GetValue(Quantite1Property); }
      set { SetValue(Quantite1Property, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? Quantite1PourPeriodeConsultation
    {
      get { return GetValue(Quantite1PourPeriodeConsultationProperty); }
      set { SetValue(Quantite1PourPeriodeConsultationProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? Quantite2
    {
      get { return GetValue(Quantite2Property); }
      set { SetValue(Quantite2Property, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? Quantite2PourPeriodeConsultation
    {
      get { return GetValue(Quantite2PourPeriodeConsultationProperty); }
      set { SetValue(Quantite2PourPeriodeConsultationProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? Quantite3
    {
      get { return GetValue(Quantite3Property); }
      set { SetValue(Quantite3Property, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? Quantite4
    {
      get { return GetValue(Quantite4Property); }
      set { SetValue(Quantite4Property, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? Quantite5
    {
      get { return GetValue(Quantite5Property); }
      set { SetValue(Quantite5Property, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid? RapprochementId
    {
      get { return GetValue(RapprochementIdProperty); }
      set { SetValue(RapprochementIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String RgpActiviteLibelle
    {
      get { return GetValue(RgpActiviteLibelleProperty); }
      set { SetValue(RgpActiviteLibelleProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Int32? RgpActiviteOrdre
    {
      get { return GetValue(RgpActiviteOrdreProperty); }
      set { SetValue(RgpActiviteOrdreProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public String RgpActiviteAffectation
    {
      get { return GetValue(RgpActiviteAffectationProperty); }
      set { SetValue(RgpActiviteAffectationProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? SoldeProgressif
    {
      get { return GetValue(SoldeProgressifProperty); }
      set { SetValue(SoldeProgressifProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? TauxTVA
    {
      get { return GetValue(TauxTVAProperty); }
      set { SetValue(TauxTVAProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? TauxTVACalc
    {
      get { return GetValue(TauxTVACalcProperty); }
      set { SetValue(TauxTVACalcProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public TypeReglement? TypeReglement
    {
      get { return GetValue(TypeReglementProperty); }
      set { SetValue(TypeReglementProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Decimal? TauxChange
    {
      get { return GetValue(TauxChangeProperty); }
      set { SetValue(TauxChangeProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Windows.Data.ListView<AffectationAnalytiqueMvtUIView> AffectationsAnalytique
    {
      get { return GetValue(AffectationsAnalytiqueProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public InfosMvtStockApproUIView InfosMvtStockAppro
    {
      get { return GetValue(InfosMvtStockApproProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Windows.Data.ListView<LigneConsultationMvtUIView> ListeLigneFusionnee
    {
      get { return GetValue(ListeLigneFusionneeProperty); }
    }

    #endregion
  }
}
