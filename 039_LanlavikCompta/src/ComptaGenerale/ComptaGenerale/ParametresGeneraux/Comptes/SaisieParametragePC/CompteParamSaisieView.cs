/*
 * Exposes one CompteParamSaisie entity, the input settings of an account, as bindable view
 * properties: associated debit and credit accounts, TVA column behaviour, default TVA, payment
 * terms and a list of movement labels. Static property descriptors declare each value, and the
 * static constructor sets their input limits and attaches the shared handlers that act on
 * e.EntityView. PasArretColonneTVA lives only in the view: it is set to the negation of
 * EstArretColonneTVA when an instance initializes, and writing it pushes the negation back and may
 * clear TVADefautId. Read-only properties look up labels and account numbers through data
 * providers for the current dossier and default exercise on every read. The label list is sorted
 * by label and capped at CompteRules.NBLIBMAX items, and each instance rejects a label that
 * another of its rows already uses.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.CFGIP.General;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Diagnostics;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.ComponentModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
        /// <summary>
        /// Classe de vue de l'entité CompteParamSaisie.
        /// </summary>
        public class CompteParamSaisieView : EntityViewBase<CompteParamSaisie>
        {
                /// <summary>
                /// Permet d'indiquer si le compte pourra accéder à la saisie, ou pas d'utilisation de TVA ou si il ne pourra pas accéder à la saisie.
                /// </summary>
                public static readonly ViewValueProperty<CompteParamSaisieView, bool?> PasArretColonneTVAProperty = new ViewValueProperty<CompteParamSaisieView, bool?>(nameof(PasArretColonneTVA), ViewPropertyOptions.None); //Valeurs de PasArretColonneTVA : true = "Pas d'utilisation de TVA" false = "Non accès à la saisie"

                /// <summary>
                /// Propriété d'instance de la vue.
                /// </summary>
                public static readonly EntityInstanceProperty<CompteParamSaisie, CompteParamSaisieView> CompteParamSaisieViewInstance = new EntityInstanceProperty<CompteParamSaisie, CompteParamSaisieView>();

                /// <summary>
                /// Propriété CompteAssocieCredit.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> CompteAssocieCreditProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>(nameof(CompteAssocieCredit));

                /// <summary>
                /// Propriété CompteAssocieDebit.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> CompteAssocieDebitProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>(nameof(CompteAssocieDebit));

                /// <summary>
                /// Propriété EstAccesColonneTVA.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, bool?> EstAccesColonneTVAProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, bool?>(nameof(EstAccesColonneTVA));

                /// <summary>
                /// Propriété EstArretColonneTVA.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, bool?> EstArretColonneTVAProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, bool?>(nameof(EstArretColonneTVA));

                /// <summary>
                /// Propriété Libelle.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> LibelleProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>(nameof(Libelle));

                /// <summary>
                /// Propriété SensSaisieCpt.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, SensSaisieCpt> SensSaisieCptProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, SensSaisieCpt>(nameof(SensSaisieCpt));

                /// <summary>
                /// Propriété TVADefautId.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Guid?> TVADefautIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Guid?>(nameof(TVADefautId));

                /// <summary>
                /// Propriété TypeTauxTVADefautCode.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> TypeTauxTVADefautCodeProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>(nameof(TypeTauxTVADefautCode));

                /// <summary>
                /// Propriété TypeRgltId.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, TypeReglement?> TypeRgltIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, TypeReglement?>(nameof(TypeRgltId));

                /// <summary>
                /// Propriété ModeReglementId.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Guid?> ModeReglementIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Guid?>(nameof(ModeReglementId));

                /// <summary>
                /// Propriété UniteDelaiApresFinDecadeId.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, UniteDelaiRglt?> UniteDelaiApresFinDecadeIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, UniteDelaiRglt?>(nameof(UniteDelaiApresFinDecadeId));

                /// <summary>
                /// Propriété UniteDelaiApresDtFactureId.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, UniteDelaiRglt?> UniteDelaiApresDtFactureIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, UniteDelaiRglt?>(nameof(UniteDelaiApresDtFactureId));

                /// <summary>
                /// Propriété CptBanqueRgltId.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Guid?> CptBanqueRgltIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Guid?>(nameof(CptBanqueRgltId));

                /// <summary>
                /// Propriété TypeDelaiRgltId.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, TypeDelaiRglt?> TypeDelaiRgltIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, TypeDelaiRglt?>(nameof(TypeDelaiRgltId));

                /// <summary>
                /// Propriété DelaiApresDtFacture.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, int?> DelaiApresDtFactureProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, int?>(nameof(DelaiApresDtFacture));

                /// <summary>
                /// Propriété DelaiApresFinDecade.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, int?> DelaiApresFinDecadeProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, int?>(nameof(DelaiApresFinDecade));

                /// <summary>
                /// Propriété EstAlimentationAutoListeLibMvt.
                /// </summary>
                public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, bool?> EstAlimentationAutoListeLibMvtProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, bool?>(nameof(EstAlimentationAutoListeLibMvt));

                /// <summary>
                /// Propriété de liste ListeCompteLibelleMouvement.
                /// </summary>
                public static readonly EntityListProperty<CompteParamSaisie, CompteParamSaisieView, CompteLibelleMouvement, CompteLibelleMouvementView> ListeCompteLibelleMouvementProperty = new EntityListProperty<CompteParamSaisie, CompteParamSaisieView, CompteLibelleMouvement, CompteLibelleMouvementView>(nameof(ListeCompteLibelleMouvement));

                /// <summary>
                /// Runs once for the type, so the limits and handlers set here are shared by every
                /// view; the handlers are static and reach the affected instance only through
                /// e.EntityView.
                /// </summary>
                static CompteParamSaisieView()
                {
                        // Only digits can be typed into the two delay fields, and at most three of
                        // them, so a delay entered this way stays between 0 and 999 with no sign
                        // or decimal separator.
                        string chiffres = "0123456789";
                        DelaiApresDtFactureProperty.FilterChar = chiffres;
                        DelaiApresFinDecadeProperty.FilterChar = chiffres;
                        DelaiApresDtFactureProperty.MaxLength = 3;
                        DelaiApresFinDecadeProperty.MaxLength = 3;
                        // Labels of the settings themselves are limited to 30 characters; the
                        // movement label rows have their own LibelleProperty on
                        // CompteLibelleMouvementView.
                        LibelleProperty.MaxLength = 30;

                        // Attaching in the static constructor means each handler is registered
                        // once for the type, however many views are created.
                        CompteParamSaisieViewInstance.Initialized += CompteParamSaisieViewInstance_Initialized;
                        // Created fires when the list view is built, which is where the
                        // alphabetical sort is installed.
                        ListeCompteLibelleMouvementProperty.Created += ListeCompteLibelleMouvementProperty_Created;
                        // PreviewAddItem runs before a row joins the list, so the count limit can
                        // refuse the addition.
                        ListeCompteLibelleMouvementProperty.PreviewAddItem += ListeCompteLibelleMouvementProperty_PreviewAddItem;
                        // Ties PasArretColonneTVA to EstArretColonneTVA and TVADefautId; see
                        // PasArretColonneTVAProperty_Changed.
                        PasArretColonneTVAProperty.Changed += PasArretColonneTVAProperty_Changed;
                }

                /// <summary>
                /// Créer une nouvelle vue.
                /// </summary>
                public CompteParamSaisieView()
                        : base()
                {
                        // The handler goes on a static property of CompteLibelleMouvementView, so
                        // each new view of this class adds another subscription that receives
                        // label changes from every CompteLibelleMouvementView. The check below
                        // only runs when the row that raised the event belongs to this
                        // instance's list.
                        CompteLibelleMouvementView.LibelleProperty.Changing += LibelleProperty_Changing;

                }

                /// <summary>
                /// Rejects a proposed movement label when another row of this view's list already
                /// carries the same text, comparing in the current culture and ignoring case.
                /// </summary>
                private void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteLibelleMouvement, CompteLibelleMouvementView, string> e)
                {
                        // Because every view receives label changes from every
                        // CompteLibelleMouvementView, Contains limits the check to rows of this
                        // instance's list; when the list is null nothing is checked.
                        if (ListeCompteLibelleMouvement != null && ListeCompteLibelleMouvement.Contains(e.EntityView))
                        {
                                // Looks for another row, excluded by Id from the row being edited,
                                // whose label is non-empty and equals the proposed value; e.g.
                                // with an existing row "Loyer", typing "LOYER" on a second row
                                // matches, while rows with empty labels never match and a null
                                // proposed value makes Equals return false, so no error follows.
                                CompteLibelleMouvementView libelleMouvement = ListeCompteLibelleMouvement.FirstOrDefault(compte => !string.IsNullOrEmpty(compte.Libelle)
                                                                                                                                    && !GuidHelper.IsEqual(compte.Id, e.EntityView.Id)
                                                                                                                                    ? compte.Libelle.Equals(e.ProposedValue, StringComparison.CurrentCultureIgnoreCase) : false);
                                // FirstOrDefault returns null when no other row shares the label,
                                // which is the accepted case.
                                if (libelleMouvement != null)
                                {
                                        // The error is recorded in e.BusinessResult against the
                                        // Libelle of the row that already holds the label, with
                                        // the message taken from the application resources.
                                        e.BusinessResult.AddError(() => libelleMouvement.Libelle, BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleCompteIdentique"));
                                }
                        }
                }

                /// <summary>
                /// Retourne le libelle du compte TVA associé.
                /// </summary>
                [DependOn(nameof(TVADefautId))]
                public string TVADefautIdLibelle
                {
                        // Each read calls the TVA provider for the current dossier; null is
                        // returned when no TVA is chosen, the load fails or the provider returns
                        // no value.
                        get
                        {
                                // IsNullOrEmpty covers a missing identifier before .Value is read,
                                // so the provider is never called with a null Guid.
                                if (!TVADefautId.IsNullOrEmpty())
                                {
                                        BusinessResult<TVA> result =Module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.TVADefautId.Value);
                                        // A successful result with a null value is treated like a
                                        // failure and falls through to null.
                                        if (result.IsSuccess && result.Value != null)
                                                return result.Value.Libelle;
                                }

                                // Null rather than an empty string, unlike CompteTVA, which
                                // returns string.Empty.
                                return null;
                        }
                }

                /// <summary>
                /// Retourne le compte TVA associé.
                /// </summary>
                [DependOn(nameof(TVADefautId))]
                public string CompteTVA
                {
                        // Resolves the account number in two lookups: the TVA identifier gives an
                        // account identifier for the default exercise, then that account is loaded
                        // and its base number returned.
                        get
                        {
                                // Starts as string.Empty so that every path where a lookup stops
                                // early returns an empty string, not null.
                                string compteTva = string.Empty;
                                if (!TVADefautId.IsNullOrEmpty())
                                {
                                        // The account attached to a TVA is asked for the default
                                        // exercise of the current dossier, so the same TVA can
                                        // yield a different account when that exercise changes.
                                        BusinessResult<Guid?> result = Module.InstanceFor<TVADataProvider>(TVADataProvider.Description).DonneCompteIdTvaAExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, this.TVADefautId.Value);
                                        // Results pass through CheckBusinessResult, and only a
                                        // true outcome with an actual identifier leads to the
                                        // second lookup.
                                        if (CheckBusinessResult(result) && result.Value.HasValue)
                                        {
                                                // Loads the account by its identifier within the
                                                // same dossier and default exercise used for the
                                                // first lookup.
                                                BusinessResult<Compte> resultCompte = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, result.Value.Value);
                                                // The number comes from CompteInfosBase, while the
                                                // associated account labels below come from
                                                // CompteInfosExercice.
                                                if (CheckBusinessResult(resultCompte) && resultCompte.Value != null)
                                                        compteTva = resultCompte.Value.CompteInfosBase.Compte;
                                        }
                                }
                                return compteTva;
                        }
                }

                /// <summary>
                /// Retourne le libellé du compte associé au débit.
                /// </summary>
                [DependOn(nameof(CompteAssocieDebit))]
                public string CompteAssocieDebitLibelle
                {
                       
                        // Loads the account by the number typed in CompteAssocieDebit for the
                        // current dossier and default exercise, on every read, and returns its
                        // exercise-level label.
                        get
                        {
                                // An empty or null account number skips the lookup entirely.
                                if (!string.IsNullOrEmpty(CompteAssocieDebit))
                                {
                                        BusinessResult<Compte> result = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, CompteAssocieDebit);
                                        // The label needs the exercise-level data; an account
                                        // found without CompteInfosExercice gives null, as does a
                                        // failed or empty result.
                                        if (result.IsSuccess && result.Value != null && result.Value.CompteInfosExercice !=null )
                                                return result.Value.CompteInfosExercice.Libelle;
                                }

                                // Null is the result for no number, an unknown number or a failed
                                // load alike.
                                return null;
                        }
                }

                /// <summary>
                /// Retourne le libellé du compte associé au crédit
                /// </summary>
                [DependOn(nameof(CompteAssocieCredit))]
                public string CompteAssocieCreditLibelle
                {

                        // Same lookup as CompteAssocieDebitLibelle, applied to the credit account
                        // number.
                        get
                        {
                                if (!string.IsNullOrEmpty(CompteAssocieCredit))
                                {
                                        BusinessResult<Compte> result = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, CompteAssocieCredit);
                                        // Returns a label only when the load succeeded and the
                                        // account has exercise-level data.
                                        if (result.IsSuccess && result.Value != null && result.Value.CompteInfosExercice != null)
                                                return result.Value.CompteInfosExercice.Libelle;
                                }
                                // Null covers an empty number, a failed load, no account found and
                                // no exercise-level data.
                                return null;
                        }
                }

                /// <summary>
                /// Indique si le compte pourra accéder à la colonne de TVA
                /// </summary>
                public bool? PasArretColonneTVA
                {
                        get
                        {
                                // This value is not stored on the entity: its descriptor is a
                                // ViewValueProperty, and it is filled from EstArretColonneTVA when
                                // the instance initializes.
                                return GetValue<bool?>(PasArretColonneTVAProperty);
                        }
                        set
                        {
                                // The Changed handler registered in the static constructor reacts
                                // to this property, so a write here can also change
                                // EstArretColonneTVA and clear TVADefautId.
                                SetValue<bool?>(PasArretColonneTVAProperty, value);
                        }
                }

                /// <summary>
                /// Compte associé au crédit.
                /// </summary>
                public string CompteAssocieCredit
                {
                        get
                        {
                                return GetValue<string>(CompteAssocieCreditProperty);
                        }
                        set
                        {
                                SetValue<string>(CompteAssocieCreditProperty, value);
                        }
                }

                /// <summary>
                /// Compte associé au débit.
                /// </summary>
                public string CompteAssocieDebit
                {
                        get
                        {
                                return GetValue<string>(CompteAssocieDebitProperty);
                        }
                        set
                        {
                                SetValue<string>(CompteAssocieDebitProperty, value);
                        }
                }

                /// <summary>
                /// Indique l'accès à la colonne de TVA.
                /// </summary>
                public bool? EstAccesColonneTVA
                {
                        get
                        {
                                return GetValue<bool?>(EstAccesColonneTVAProperty);
                        }
                        set
                        {
                                SetValue<bool?>(EstAccesColonneTVAProperty, value);
                        }
                }

                /// <summary>
                /// Indique l'arrêt sur la colonne de TVA.
                /// </summary>
                public bool? EstArretColonneTVA
                {
                        get
                        {
                                return GetValue<bool?>(EstArretColonneTVAProperty);
                        }
                        set
                        {
                                // PasArretColonneTVAProperty_Changed writes this value as the
                                // negation of PasArretColonneTVA.
                                SetValue<bool?>(EstArretColonneTVAProperty, value);
                        }
                }

                /// <summary>
                /// Libellé.
                /// </summary>
                public string Libelle
                {
                        get
                        {
                                return GetValue<string>(LibelleProperty);
                        }
                        set
                        {
                                SetValue<string>(LibelleProperty, value);
                        }
                }

                /// <summary>
                /// Sens de saisie du compte.
                /// </summary>
                public SensSaisieCpt SensSaisieCpt
                {
                        get
                        {
                                return GetValue<SensSaisieCpt>(SensSaisieCptProperty);
                        }
                        set
                        {
                                SetValue<SensSaisieCpt>(SensSaisieCptProperty, value);
                        }
                }

                /// <summary>
                /// Identifiant de la TVA par défaut.
                /// </summary>
                public Guid? TVADefautId
                {
                        get
                        {
                                return GetValue<Guid?>(TVADefautIdProperty);
                        }
                        set
                        {
                                // Changing this identifier affects TVADefautIdLibelle and
                                // CompteTVA, which both declare a dependency on it, and it is set
                                // to null when PasArretColonneTVA becomes true.
                                SetValue<Guid?>(TVADefautIdProperty, value);
                        }
                }

                /// <summary>
                /// Code du type de taux de TVA par défaut.
                /// </summary>
                public string TypeTauxTVADefautCode
                {
                        get
                        {
                                return GetValue<string>(TypeTauxTVADefautCodeProperty);
                        }
                        set
                        {
                                SetValue<string>(TypeTauxTVADefautCodeProperty, value);
                        }
                }

                /// <summary>
                /// Type de règlement.
                /// </summary>
                public TypeReglement? TypeRgltId
                {
                        get
                        {
                                return GetValue<TypeReglement?>(TypeRgltIdProperty);
                        }
                        set
                        {
                                SetValue<TypeReglement?>(TypeRgltIdProperty, value);
                        }
                }

                /// <summary>
                /// Identifiant du mode de règlement.
                /// </summary>
                public Guid? ModeReglementId
                {
                        get
                        {
                                return GetValue<Guid?>(ModeReglementIdProperty);
                        }
                        set
                        {
                                SetValue<Guid?>(ModeReglementIdProperty, value);
                        }
                }

                /// <summary>
                /// Unité du délai après fin de décade.
                /// </summary>
                public UniteDelaiRglt? UniteDelaiApresFinDecadeId
                {
                        get
                        {
                                return GetValue<UniteDelaiRglt?>(UniteDelaiApresFinDecadeIdProperty);
                        }
                        set
                        {
                                SetValue<UniteDelaiRglt?>(UniteDelaiApresFinDecadeIdProperty, value);
                        }
                }

                /// <summary>
                /// Unité du délai après date de facture.
                /// </summary>
                public UniteDelaiRglt? UniteDelaiApresDtFactureId
                {
                        get
                        {
                                return GetValue<UniteDelaiRglt?>(UniteDelaiApresDtFactureIdProperty);
                        }
                        set
                        {
                                SetValue<UniteDelaiRglt?>(UniteDelaiApresDtFactureIdProperty, value);
                        }
                }

                /// <summary>
                /// Identifiant du compte de banque de règlement.
                /// </summary>
                public Guid? CptBanqueRgltId
                {
                        get
                        {
                                return GetValue<Guid?>(CptBanqueRgltIdProperty);
                        }
                        set
                        {
                                SetValue<Guid?>(CptBanqueRgltIdProperty, value);
                        }
                }

                /// <summary>
                /// Type de délai de règlement.
                /// </summary>
                public TypeDelaiRglt? TypeDelaiRgltId
                {
                        get
                        {
                                return GetValue<TypeDelaiRglt?>(TypeDelaiRgltIdProperty);
                        }
                        set
                        {
                                SetValue<TypeDelaiRglt?>(TypeDelaiRgltIdProperty, value);
                        }
                }

                /// <summary>
                /// Délai après date de facture.
                /// </summary>
                public int? DelaiApresDtFacture
                {
                        get
                        {
                                // Typed input is limited to three digits by the static
                                // constructor.
                                return GetValue<int?>(DelaiApresDtFactureProperty);
                        }
                        set
                        {
                                SetValue<int?>(DelaiApresDtFactureProperty, value);
                        }
                }

                /// <summary>
                /// Délai après fin de décade.
                /// </summary>
                public int? DelaiApresFinDecade
                {
                        get
                        {
                                // Typed input is limited to three digits by the static
                                // constructor.
                                return GetValue<int?>(DelaiApresFinDecadeProperty);
                        }
                        set
                        {
                                SetValue<int?>(DelaiApresFinDecadeProperty, value);
                        }
                }

                /// <summary>
                /// Indique l'alimentation automatique de la liste des libellés de mouvement.
                /// </summary>
                public bool? EstAlimentationAutoListeLibMvt
                {
                        get
                        {
                                return GetValue<bool?>(EstAlimentationAutoListeLibMvtProperty);
                        }
                        set
                        {
                                SetValue<bool?>(EstAlimentationAutoListeLibMvtProperty, value);
                        }
                }

                /// <summary>
                /// Liste des libellés de mouvement du compte.
                /// </summary>
                public ListView<CompteLibelleMouvementView> ListeCompteLibelleMouvement
                {
                        get
                        {
                                // The list has no setter: it is created through
                                // ListeCompteLibelleMouvementProperty, sorted by the Created
                                // handler and limited by the PreviewAddItem handler.
                                return GetValue<ListView<CompteLibelleMouvementView>>(ListeCompteLibelleMouvementProperty);
                        }
                }

                /// <summary>
                /// Refuses a new movement label once the list already holds CompteRules.NBLIBMAX
                /// rows.
                /// </summary>
                private static void ListeCompteLibelleMouvementProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<CompteLibelleMouvementView> e)
                {
                        // The check uses >=, so a list holding NBLIBMAX minus one rows still
                        // accepts one more and ends at exactly NBLIBMAX; the next addition is
                        // refused.
                        if (e.ListView.Count >= CompteRules.NBLIBMAX)
                        {
                                // The error is reported through the list's module with NBLIBMAX
                                // passed as the message argument.
                                e.ListView.Module.CheckBusinessError(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleCompteLimiteMax", CompteRules.NBLIBMAX);
                                // Setting Handled marks the addition as dealt with by this
                                // handler, which is how the extra row is kept out of the list.
                                e.Handled = true;
                        }
                }

                /// <summary>
                /// Keeps EstArretColonneTVA as the negation of PasArretColonneTVA and drops the
                /// default TVA when TVA is not used.
                /// </summary>
                private static void PasArretColonneTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteParamSaisie, CompteParamSaisieView, bool?> e)
                {
                        // A null PasArretColonneTVA changes nothing, so EstArretColonneTVA and
                        // TVADefautId keep their values.
                        if (e.EntityView.PasArretColonneTVA.HasValue)
                        {
                                //Mise à jour sur EstArretColonneTVA selon la valeur de pas arrêt colonne TVA
                                e.EntityView.EstArretColonneTVA = e.EntityView.PasArretColonneTVA == null ? (bool?)null : !e.EntityView.PasArretColonneTVA;

                                //Si EstArretColonneTVA est false (c'est à dire pas d'utilisation de TVA), on met TVADefautId à null
                                if (e.EntityView.EstArretColonneTVA is bool && !(bool)e.EntityView.EstArretColonneTVA)
                                        e.EntityView.TVADefautId = null;
                        }

                }

                /// <summary>
                /// Fills the view-only PasArretColonneTVA from the entity and selects the first
                /// label row, except when the instance was initialized by SetValues.
                /// </summary>
                private static void CompteParamSaisieViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<CompteParamSaisie, CompteParamSaisieView> e)
                {
                        //Trigger SetValues
                        if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                                return;

                        // EstArretColonneTVA true gives false, false gives true and null stays
                        // null; if the Changed handler runs for this assignment, an entity stored
                        // with EstArretColonneTVA false also has TVADefautId cleared.
                        e.EntityView.PasArretColonneTVA = e.EntityView.EstArretColonneTVA == null ? (bool?)null : !e.EntityView.EstArretColonneTVA;                       
                        // After the sort installed by the Created handler, the first row is the
                        // one whose label comes first in ascending order.
                        e.EntityView.ListeCompteLibelleMouvement.MoveCurrentToFirst();
                }

                /// <summary>
                /// Replaces any existing sort order on the label list with a single ascending sort
                /// on the movement label.
                /// </summary>
                private static void ListeCompteLibelleMouvementProperty_Created(object sender, ListPropertyEventArgs<CompteLibelleMouvementView> e)
                {
                        // Clearing first leaves the label as the only sort key, so an order added
                        // earlier cannot take precedence over it.
                        e.ListView.SortDescriptions.Clear();
                        // The sort key is the name of CompteLibelleMouvementView.LibelleProperty,
                        // so renaming that property changes the sort without touching this line.
                        e.ListView.SortDescriptions.Add(new System.ComponentModel.SortDescription(CompteLibelleMouvementView.LibelleProperty.Name, ListSortDirection.Ascending));
                }
        }

}
