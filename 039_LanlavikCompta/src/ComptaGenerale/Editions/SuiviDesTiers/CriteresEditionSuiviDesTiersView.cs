#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
namespace Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;

public class CriteresEditionSuiviDesTiersView : CriteresEditionBaseView<CriteresEditionSuiviDesTiers>
{
    public CriteresEditionSuiviDesTiersView()
    {
    }
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public new static readonly EntityInstanceProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView>
        CriteresEditionSuiviDesTiersViewInstance = new();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, string>
        CompteDebutProperty = new(nameof(CompteDebut));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, string>
        CompteFinProperty = new(nameof(CompteFin));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly
        EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, DateTime?>
        DateDebutProperty = new(nameof(DateDebut));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly
        EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, DateTime?>
        DateFinProperty = new(nameof(DateFin));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly
        EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, DateTime?>
        DateReferenceProperty = new(nameof(DateReference));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, bool?>
        MouvementsAvecEcheanceSeulementProperty = new(nameof(MouvementsAvecEcheanceSeulement));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, short?>
        PeriodiciteProperty = new(nameof(Periodicite));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, bool?>
        UneClasseParPageProperty = new(nameof(UneClasseParPage));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView,
        CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView> CriteresEditionsSelectionCptProperty = new(nameof(CriteresEditionsSelectionCpt));

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, bool?>
        ExclureMouvementsReglementNonLettresProperty = new(nameof(ExclureMouvementsReglementNonLettres));

    static CriteresEditionSuiviDesTiersView()
    {
        CompteDebutProperty.MaxLength = (int)CompteRules.NumeroLongueurMaximale;
        CompteFinProperty.MaxLength = (int)CompteRules.NumeroLongueurMaximale;
        CompteDebutProperty.FilterChar = CompteRules.CaracteresAutorisesCompte;
        CompteDebutProperty.FilterCharMode = FilterCharMode.Authorized;
        CompteDebutProperty.CharacterCasing = CharacterCasing.Upper;
        CompteFinProperty.FilterChar = CompteRules.CaracteresAutorisesCompte;
        CompteFinProperty.FilterCharMode = FilterCharMode.Authorized;
        CompteFinProperty.CharacterCasing = CharacterCasing.Upper;
        CompteDebutProperty.Changed += CompteDebutProperty_Changed;
        CompteFinProperty.Changed += CompteFinProperty_Changed;
        PeriodiciteProperty.MaxValue = short.MaxValue;
        PeriodiciteProperty.MinValue = 0;
    }

    private static void CompteFinProperty_Changed(object sender,
        UpdatablePropertyChangedEventArgs<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, string> e)
    {
        e.EntityView.CompteFin = CompteRules.CompleterCompte(e.CurrentValue,
            CaractereCompletionCompte.nDemander, (int)CompteRules.NumeroLongueurMaximale);
    }

    private static void CompteDebutProperty_Changed(object sender,
        UpdatablePropertyChangedEventArgs<CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView, string> e)
    {
        e.EntityView.CompteDebut = CompteRules.CompleterCompte(e.CurrentValue,
            CaractereCompletionCompte.Aucun, (int)CompteRules.NumeroLongueurMaximale);
    }

    protected override bool ValidateInternal(System.Globalization.CultureInfo cultureInfo)
    {
        if (DateDebut.HasValue && DateFin.HasValue &&
            !DateDebut.Value.IsLessThanOrEqualTo(DateFin.Value))
            CheckBusinessError(() => Entity.DateDebut, COBusinessErrorKinds.ValeurDebutSuperieureValeurFin,
                "ComptaGenerale.Editions.SuiviDesTiers.CriteresEditionSuiviDesTiersUIControl.ErreurOrdreDate");

        if (CriteresEditionsSelectionCpt is null)
        {
            if (string.IsNullOrWhiteSpace(CompteDebut))
                CheckBusinessError(() => Entity.CompteDebut,
                    BusinessErrorKindsCompta.Comptes.CompteInvalide,
                    ComptesErrorsCodes.CompteInvalide);

            if (string.IsNullOrWhiteSpace(CompteFin))
                CheckBusinessError(() => Entity.CompteFin,
                    BusinessErrorKindsCompta.Comptes.CompteInvalide,
                    ComptesErrorsCodes.CompteInvalide);

            if (!string.IsNullOrWhiteSpace(CompteDebut) &&
                !string.IsNullOrWhiteSpace(CompteFin))
            {
                var resultatNumerotationCompteFin =
                    CompteRules.VerifierNumeroCompte(CompteFin, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.TailleRadicalTiersParDefaut);
                if (CheckBusinessResult(resultatNumerotationCompteFin))
                {
                    var resultatNumerotationCompteDebut =
                        CompteRules.VerifierNumeroCompte(CompteDebut, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.TailleRadicalTiersParDefaut);
                    if (CheckBusinessResult(resultatNumerotationCompteDebut)
                        && !CompteRules.EstCompteDebutInfCompteFin(CompteDebut, CompteFin))
                        CheckBusinessError(() => Entity.CompteFin, COBusinessErrorKinds.DonneeIncorrecte,
                            "ComptaGenerale.Editions.MoteurImpression.CriteresEditionSelectionIntervallesComptesUIControl.ErreurCptFinInferieurCptDebut");
                }
            }
        }

        return base.ValidateInternal(cultureInfo);
    }

    /// <summary>
    ///     Le compte début choisi par l'utilisateur
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string CompteDebut
    {
        get => GetValue(CompteDebutProperty);
        set => SetValue(CompteDebutProperty, value);
    }

    /// <summary>
    ///     Le compte fin choisi par l'utilisateur
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string CompteFin
    {
        get => GetValue(CompteFinProperty);
        set => SetValue(CompteFinProperty, value);
    }

    /// <summary>
    ///     La date de début choisie par l'utilisateur pour filtrer
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateDebut
    {
        get => GetValue(DateDebutProperty);
        set => SetValue(DateDebutProperty, value);
    }

    /// <summary>
    ///     La date de fin choisie par l'utilisateur pour filtrer
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateFin
    {
        get => GetValue(DateFinProperty);
        set => SetValue(DateFinProperty, value);
    }

    /// <summary>
    ///     La date de référence choisie par l'utilisateur pour filtrer
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateReference
    {
        get => GetValue(DateReferenceProperty);
        set => SetValue(DateReferenceProperty, value);
    }

    /// <summary>
    ///     Indique si l'on choisit seulement des mouvements avec échéances
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? MouvementsAvecEcheanceSeulement
    {
        get => GetValue(MouvementsAvecEcheanceSeulementProperty);
        set => SetValue(MouvementsAvecEcheanceSeulementProperty, value);
    }

    /// <summary>
    ///     Périodicité en jours pour le calcul des différents tranches de calcul de jours (utile pour radar
    ///     d'échéance)
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public short? Periodicite
    {
        get => GetValue(PeriodiciteProperty);
        set => SetValue(PeriodiciteProperty, value);
    }

    /// <summary>
    ///     Critère pour avoir une sous-classe par page et non plus le regroupement par page
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? UneClasseParPage
    {
        get => GetValue(UneClasseParPageProperty);
        set => SetValue(UneClasseParPageProperty, value);
    }

    /// <summary>
    ///     Rémanence de sélection compte
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public CriteresEditionSelectionComptesView CriteresEditionsSelectionCpt =>
        GetValue(CriteresEditionsSelectionCptProperty);

    /// <summary>
    ///     Exclut les mouvements non-lettrables de règlement
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? ExclureMouvementsReglementNonLettres
    {
        get => GetValue(ExclureMouvementsReglementNonLettresProperty);
        set => SetValue(ExclureMouvementsReglementNonLettresProperty, value);
    }
}
#pragma warning restore 1591
