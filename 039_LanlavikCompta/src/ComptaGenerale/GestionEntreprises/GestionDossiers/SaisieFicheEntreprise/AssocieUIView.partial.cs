/*
 * Carries an associate record between its entity and the screen through static property
 * descriptors, with each public property reading or writing through its descriptor. The static
 * constructor attaches handlers once for the whole type: new entities get fresh identifiers,
 * today's date and pre-built sub-objects; validation folds any pending comment text into the
 * stored comment; the stored comment is fetched only when its view is first shown. Computed
 * properties derive the full name, a tab header, block visibilities and one edit right from the
 * identification's denomination, the affiliation type, the non-partner-manager flag and, when the
 * module is a SaisieFicheEntrepriseModule, the current company record. Their DependOn attributes
 * list the paths whose changes refresh them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik;
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    ///  View permetant l'affichage et la modification des associés.
    /// </summary>
    public class AssocieUIView : EntityViewBase<AssocieUI>
    {
        /// <summary>
        /// Instance-level descriptor whose SetDefaultValues and Validating events are handled by
        /// the static methods below; those handlers reach the entity and view through their event
        /// arguments.
        /// </summary>
        public static readonly EntityInstanceProperty<AssocieUI, AssocieUIView> AssocieUIViewInstance = new EntityInstanceProperty<AssocieUI, AssocieUIView>();

        /// <summary>
        /// Value descriptor for the identifier; SetDefaultValues fills it with a new Guid, and it
        /// is the key used to fetch the stored comment.
        /// </summary>
        public static readonly EntityValueProperty<AssocieUI, AssocieUIView, Guid> IdProperty = new EntityValueProperty<AssocieUI, AssocieUIView, Guid>("Id");

        public static readonly EntityValueProperty<AssocieUI, AssocieUIView, string> CodeClientProperty = new EntityValueProperty<AssocieUI, AssocieUIView, string>("CodeClient");

        public static readonly EntityValueProperty<AssocieUI, AssocieUIView, DateTime?> DateDescriptionProperty = new EntityValueProperty<AssocieUI, AssocieUIView, DateTime?>("DateDescription");

        /// <summary>
        /// Reference descriptors pair each sub-entity type with its own view type; the Commentaire
        /// reference is also filled lazily by its LoadingValueOnVisible handler.
        /// </summary>
        public static readonly EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieCommentaireUI, AssocieCommentaireUIView> CommentaireProperty = new EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieCommentaireUI, AssocieCommentaireUIView>("Commentaire");

        public static readonly EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieIdentificationUI, AssocieIdentificationUIView> IdentificationProperty = new EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieIdentificationUI, AssocieIdentificationUIView>("Identification");

        public static readonly EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieComplementsUI, AssocieComplementsUIView> ComplementsProperty = new EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieComplementsUI, AssocieComplementsUIView>("Complements");

        public static readonly EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieImmatriculationUI, AssocieImmatriculationUIView> ImmatriculationProperty = new EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieImmatriculationUI, AssocieImmatriculationUIView>("Immatriculation");

        public static readonly EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieJuridiqueUI, AssocieJuridiqueUIView> JuridiqueProperty = new EntityReferenceProperty<AssocieUI, AssocieUIView, AssocieJuridiqueUI, AssocieJuridiqueUIView>("Juridique");

        /// Initialisation statique de l'entité ou de la liste d'entité.        
        static AssocieUIView()
        {
            // A static constructor runs once per type, so these subscriptions are made once and
            // shared by every AssocieUIView instance.
            AssocieUIViewInstance.SetDefaultValues += AssocieUIViewInstance_SetDefaultValues;
            AssocieUIViewInstance.Validating += AssocieUIViewInstance_Validating;
            CommentaireProperty.LoadingValueOnVisible += CommentaireProperty_LoadingValueOnVisible;

            // Hooks the Initialize event of the perimeter lookup registered for
            // IntegrationFiscaleView.PerimetreIntegrationFiscaleProperty, so that lookup's
            // parameters are set by the handler below when it initializes.
            PerimetreIntegrationFiscaleLookupModule.LookupEvents[IntegrationFiscaleView.PerimetreIntegrationFiscaleProperty].Initialize += AssocieUIView_Initialize;
        }

        /// <summary>
        /// Définit les IES pouvant alimenter la SNP
        /// </summary>
        private static void AssocieUIView_Initialize(object sender, InitializeLookupModuleEventArgs<PerimetreIntegrationFiscaleLookupParams> e)
        {
            // Overwrites the Perimetres parameter with these four values, so the lookup is built
            // from this list rather than any value set earlier.
            e.Params.Perimetres = new List<PerimetreIntegrationFiscale>() { PerimetreIntegrationFiscale.IntegrationFiscaleSNPAgricole, PerimetreIntegrationFiscale.IntegrationFiscaleAutreSNPAgricole, PerimetreIntegrationFiscale.PretNonAFin, PerimetreIntegrationFiscale.PretNonAninteret };
        }

        ///<summary>Initialise une nouvelle instance de la classe <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.AssocieUIView"/></summary>
        public AssocieUIView()
        {
        }

        /// <summary>
        /// Runs when the comment view is about to become visible; it loads only while Commentaire
        /// is null, so later displays keep the already loaded view and any edits in it.
        /// </summary>
        private static void CommentaireProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<AssocieUIView> e)
        {
            if (e.ParentView.Commentaire == null)
            {
                e.ParentView.SetValueWithoutEdit(CommentaireProperty, new AssocieCommentaireUI());
                e.ParentView.SetValueWithoutEdit(CommentaireProperty, new AssocieCommentaireUI());
                // The stored text comes from ObtenirCommentaire for this associate's Id; when
                // nothing is found, the comment field is set to null.
                e.ParentView.Commentaire.SetValueWithoutEdit(AssocieCommentaireUIView.CommentaireProperty, e.ParentView.ObtenirCommentaire(e.ParentView.Id));
            }
        }

        /// <summary>
        /// Returns null when the Id is empty, when CheckBusinessResult rejects the result, or when
        /// the response carries no comment values; otherwise it returns the merged RTF content.
        /// </summary>
        private string ObtenirCommentaire(Guid idAssocie)
        {
            string commentaire = null;
            if (Lanlavik.GuidHelper.IsNullOrEmpty(idAssocie) == false)
            {
                // The comment is looked up as an interlocutor of kind Personne, keyed by the
                // associate's identifier.
                BusinessResult<CommentairesResponse> businessResult = CommentairesHelper.RetourneCommentaireInterlocuteur(idAssocie, TypeInterlocuteurUI.Personne);
                if (CheckBusinessResult(businessResult) == true)
                {
                    CommentairesResponse result = businessResult.Value;
                    if (result != null && result.ValeursCommentaires != null && result.ValeursCommentaires.Count > 0)
                    {
                        // Only the entry keyed "Contenu" is read, and MergeRtf turns it into the
                        // single RTF string shown in the view.
                        commentaire = CommentairesHelper.MergeRtf(result.ValeursCommentaires["Contenu"]);
                    }
                }
            }
            return commentaire;
        }

        /// Evénement déclenché lors de la validation de l'entité.
        private static void AssocieUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AssocieUI, AssocieUIView> e)
        {
            // Acts only when there is a comment view and its pending text holds something other
            // than whitespace; blank pending text is left untouched and nothing is merged.
            if (e.EntityView.Commentaire != null && !string.IsNullOrWhiteSpace(e.EntityView.Commentaire.CommentaireAAjouter))
            {
                // Ends the comment view's edit first, then writes through SetValueWithoutEdit so
                // the merged result is stored outside an edit session.
                e.EntityView.Commentaire.EndEdit();
                // The pending text is formatted with the current collaborator code, the existing
                // comment and the current time, and the result is merged with the existing comment
                // into a new RTF value.
                e.EntityView.Commentaire.SetValueWithoutEdit(AssocieCommentaireUIView.CommentaireProperty, CommentairesHelper.MergeRtf(
                    CommentairesHelper.MetEnFormeCommentaireAAjouter(e.EntityView.Commentaire.CommentaireAAjouter, EntreeComptaUIContext.DefaultContext.CodeCollaborateur, e.EntityView.Commentaire.Commentaire, DateTime.Now),
                    e.EntityView.Commentaire.Commentaire));
                // Clearing the pending text means a later validation finds it blank and does not
                // append the same entry a second time.
                e.EntityView.Commentaire.SetValueWithoutEdit(AssocieCommentaireUIView.CommentaireAAjouterProperty, string.Empty);
            }
        }

        /// Evénement déclenché lors de la définition des valeurs par défaut.
        private static void AssocieUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<AssocieUI, AssocieUIView> e)
        {
            // Every new associate gets its own Guid and today's date as description date, before
            // any sub-object is built.
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.DateDescription = DateTime.Today;

            // Identification and its address each get their own Guid, so a new associate never
            // shares these identifiers with another record.
            e.NewEntity.Identification = new AssocieIdentificationUI()
            {
                IdentificationId = Guid.NewGuid(),
                Adresse = new AssocieAdresseUI()
                {
                    Id = Guid.NewGuid()
                }
            };

            // The affiliation starts at Aucune with an empty conventions list, so
            // ConventionMSARightType returns None until the type is changed to MSA on a
            // Particulier.
            e.NewEntity.Immatriculation = new AssocieImmatriculationUI()
            {
                PartenaireMSA = new AssociePartenaireMSAUI()
                {
                    Conventions = new List<AssociationEntrepriseTiersTypeConvention>()
                },
                TypeAffiliation = TypeAffiliation.Aucune
            };

            // The non-partner-manager flag starts false, so the DirigentNonAssocieRightType block
            // is visible unless the denomination is Societe; ParticipeAExploitation starts true.
            e.NewEntity.Complements = new AssocieComplementsUI()
            {
                Coordonnees = new AssocieCoordonneesUI()
                {
                    Id = Guid.NewGuid()
                },
                EstDirigeantNonAssocie = false,
                ParticipeAExploitation = true
            };

            // New associates start with an empty comment object rather than a null one.
            e.NewEntity.Commentaire = new AssocieCommentaireUI();

            // The legal part starts with an empty IntegrationFiscale, so the fiscal integration
            // fields have an object to bind to.
            e.NewEntity.Juridique = new AssocieJuridiqueUI()
            {
                IntegrationFiscale = new IntegrationFiscale()
            };
        }

        /// <summary>
        /// Returns null when Identification.Titre has no value; otherwise it reads the title by Id
        /// from the provider and passes the outcome to the module's CheckBusinessResult.
        /// </summary>
        private Titre ObtenirTitre()
        {
            Titre titre = null;
            if (Identification.Titre.HasValue)
            {
                titre = ((IObjectProvider)Module).InstanceFor(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre { Id = Identification.Titre.Value }, out BusinessResult businessResult);
                ((IViewBase)Module).CheckBusinessResult(businessResult);
            }
            return titre;
        }

        /// <summary>
        /// Récupère le nom complet de la personne
        /// </summary>
        [DependOn("Identification.Nom")]
        [DependOn("Identification.Prenom")]
        [DependOn("Identification.Titre")]
        public string NomComplet
        {
            // ObtenirTitre is called on every read, so each evaluation of the name queries the
            // provider again when a title is set.
            get
            {
                string value = string.Empty;
                Titre titre = ObtenirTitre();

                if (titre != null)
                {
                    // With a title the label is followed by one space; for example, Libelle "T",
                    // Nom "N" and Prenom "P" give "T N P", and with no title the result is "N P".
                    value = titre.Libelle + " ";
                }

                // A null Nom or Prenom adds nothing, but the separating space is always kept, so
                // both null give a single space.
                value += Identification.Nom + " " + Identification.Prenom;
                return value;
            }
        }

        /// <summary>
        /// Retourne la visibilité du bloc correspondant à l'affiliation sociale
        /// </summary>
        [DependOn("Identification.TypeDenomination")]
        public Visibility BlocAffiliationSocialeVisibility
        {
            get
            {
                // The social affiliation block and the birth block are shown only for
                // Particulier; the registration block is shown for every other denomination.
                if (Identification.TypeDenomination == TypeDenomination.Particulier)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Retourne la visibilité du bloc correspondant à l'immatriculation
        /// </summary>
        [DependOn("Identification.TypeDenomination")]
        public Visibility BlocImmatriculationVisibility
        {
            get
            {
                // Shows exactly when the affiliation block is hidden, so one of the two blocks is
                // always on screen.
                if (Identification.TypeDenomination == TypeDenomination.Particulier)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Retourne la visibilité du bloc correspondant à la date de naissance
        /// </summary>
        [DependOn("Identification.TypeDenomination")]
        public Visibility BlocNaissanceVisibility
        {
            get
            {
                // Same test as the affiliation block, so birth date and social affiliation appear
                // and disappear together.
                if (Identification.TypeDenomination != TypeDenomination.Particulier)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Récupère le droit sur le champ Date effet de la convention
        /// </summary>
        [DependOn("Immatriculation.TypeAffiliation")]
        [DependOn("Identification.TypeDenomination")]
        public RightType ConventionMSARightType
        {
            get
            {
                // The convention effective date can be edited only for a Particulier partner
                // affiliated to the MSA fund; in every other case it has no right at all.
                if (Identification.TypeDenomination != TypeDenomination.Particulier || Immatriculation.TypeAffiliation != TypeAffiliation.MSA)
                {
                    // For example, Particulier with MSA gives Update, while Particulier with the
                    // default Aucune, or any other denomination with MSA, gives None.
                    return RightType.None;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// Récupère la visibilité du bloc "dirigent non associé"
        /// </summary>
        [DependOn("Identification.TypeDenomination")]
        [DependOn("Complements.EstDirigeantNonAssocie")]
        public Visibility DirigentNonAssocieRightType
        {
            get
            {
                // A null Complements view, or a null flag, counts as false, so the block then
                // depends only on the denomination.
                bool estDirigeantNonAssocie = (Complements?.EstDirigeantNonAssocie).GetValueOrDefault();
                // The non-partner manager block is hidden for Societe partners and once the
                // partner is flagged as a non-partner manager.
                return Identification.TypeDenomination == TypeDenomination.Societe || estDirigeantNonAssocie
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }

        /// <summary>
        /// Récupère la visibilité du bloc "Intégration fiscale"
        /// </summary>
        [DependOn("Identification.TypeDenomination")]
        [DependOn("Complements.EstDirigeantNonAssocie")]
        [DependOn("Module")]
        public Visibility IntegrationFiscaleRightType
        {
            get
            {
                // Outside a SaisieFicheEntrepriseModule the block stays hidden whatever the
                // associate's data is.
                if (Module is SaisieFicheEntrepriseModule)
                {
                    bool estDirigeantNonAssocie = (Complements?.EstDirigeantNonAssocie).GetValueOrDefault();
                    // The fiscal integration block needs both conditions: denomination
                    // Societe and the partner not flagged as a non-partner
                    // manager.
                    if(Identification.TypeDenomination == TypeDenomination.Societe && !estDirigeantNonAssocie)
                    {
                        // The company record must exist, carry fiscal data and have
                        // EstIntegrationFiscaleActive set to true; a null value counts as
                        // inactive.
                        if (Module is SaisieFicheEntrepriseModule saisieEntrepriseModule && saisieEntrepriseModule.CurrentItem != null && saisieEntrepriseModule.CurrentItem.Fiscalite != null && saisieEntrepriseModule.CurrentItem.Fiscalite.EstIntegrationFiscaleActive.HasValue && saisieEntrepriseModule.CurrentItem.Fiscalite.EstIntegrationFiscaleActive.Value)
                        {
                            return Visibility.Visible;
                        }
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Récupère l'entête de l'onglet immatriculation
        /// </summary>
        [DependOn("Identification.TypeDenomination")]
        public string HeaderOngletImmatriculation
        {
            get
            {
                // Every denomination except Societe shows the tab under the
                // "Social" heading.
                if (Identification.TypeDenomination != TypeDenomination.Societe)
                {
                    // The header text comes from application resources, so these keys must exist
                    // there.
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.Social");
                }

                return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.Immatriculation");
            }
        }

        [DependOn("Module")]
        public Visibility TableauRepartitionVisibility
        {
            get
            {
                // Visibility depends on the company record's TypeEntreprise, not on this
                // associate's denomination.
                if (Module is SaisieFicheEntrepriseModule)
                {
                    SaisieFicheEntrepriseModule saisieEntrepriseModule = Module as SaisieFicheEntrepriseModule;
                    // Visible only when the current company record is of type
                    // Societe; a missing record or identification hides it.
                    if (saisieEntrepriseModule != null && saisieEntrepriseModule.CurrentItem != null && saisieEntrepriseModule.CurrentItem.Identification != null
                        && saisieEntrepriseModule.CurrentItem.Identification.TypeEntreprise == TypeDenomination.Societe)
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Collapsed;
            }
        }

        [DependOn("Module")]
        public Visibility TableauDemembrementRightType
        {
            get
            {
                if (Module is SaisieFicheEntrepriseModule)
                {
                    SaisieFicheEntrepriseModule saisieEntrepriseModule = Module as SaisieFicheEntrepriseModule;
                    // Shows the table only when the company's legal information says the shares
                    // are dismembered; a missing record, missing information or a null flag hides
                    // it.
                    if (saisieEntrepriseModule != null
                        && saisieEntrepriseModule.CurrentItem != null
                        && saisieEntrepriseModule.CurrentItem.InfosJuridiques != null)
                    {
                        if (saisieEntrepriseModule.CurrentItem.InfosJuridiques.EstPartsSocialesDemembrees.HasValue)
                        {
                            if (saisieEntrepriseModule.CurrentItem.InfosJuridiques.EstPartsSocialesDemembrees.Value)
                                return Visibility.Visible;
                        }
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Id, CodeClient and DateDescription read and write through their value descriptors.
        /// </summary>
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        public string CodeClient
        {
            get { return GetValue<string>(CodeClientProperty); }
            set { SetValue<string>(CodeClientProperty, value); }
        }

        public DateTime? DateDescription
        {
            get { return GetValue<DateTime?>(DateDescriptionProperty); }
            set { SetValue<DateTime?>(DateDescriptionProperty, value); }
        }

        /// <summary>
        /// The reference views have getters only; they are filled by SetDefaultValues or by
        /// SetValueWithoutEdit, as in the comment loading handler.
        /// </summary>
        public AssocieCommentaireUIView Commentaire
        {
            get { return GetValue<AssocieCommentaireUIView>(CommentaireProperty); }
        }

        public AssocieIdentificationUIView Identification
        {
            get { return GetValue<AssocieIdentificationUIView>(IdentificationProperty); }
        }

        public AssocieComplementsUIView Complements
        {
            get { return GetValue<AssocieComplementsUIView>(ComplementsProperty); }
        }

        public AssocieImmatriculationUIView Immatriculation
        {
            get { return GetValue<AssocieImmatriculationUIView>(ImmatriculationProperty); }
        }

        public AssocieJuridiqueUIView Juridique
        {
            get { return GetValue<AssocieJuridiqueUIView>(JuridiqueProperty); }
        }
    }
}
