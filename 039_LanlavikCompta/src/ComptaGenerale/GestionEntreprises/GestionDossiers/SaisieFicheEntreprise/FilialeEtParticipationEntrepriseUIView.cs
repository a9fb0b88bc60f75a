using System;
using System.CodeDom.Compiler;

using Lanlavik;
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Vue de l'entité métier <see cref="FilialeEtParticipationEntrepriseUI"/>
    /// </summary>
    public class FilialeEtParticipationEntrepriseUIView : EntityViewBase<FilialeEtParticipationEntrepriseUI>
    {
        #region Static Constructors

        /// <summary>
        /// Initialise les informations statiques de l'entité <see cref="FilialeEtParticipationEntrepriseUI"/>
        /// </summary>
        static FilialeEtParticipationEntrepriseUIView()
        {
            FilialeEtParticipationEntrepriseUIViewInstance = new EntityInstanceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView>();
            IdProperty = new EntityValueProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, System.Guid>("Id");
            CommentaireProperty = new EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationCommentaireUI, ParticipationCommentaireUIView>("Commentaire");
            JuridiqueProperty = new EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationJuridiqueUI, ParticipationJuridiqueUIView>("Juridique");
            ComplementsProperty = new EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationComplementsUI, ParticipationComplementsUIView>("Complements");
            IdentificationProperty = new EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationIdentificationUI, ParticipationIdentificationUIView>("Identification");
            ImmatriculationProperty = new EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationImmatriculationUI, ParticipationImmatriculationUIView>("Immatriculation");

            FilialeEtParticipationEntrepriseUIViewInstance.SetDefaultValues += FilialeEtParticipationEntrepriseUIViewInstance_SetDefaultValues;
            FilialeEtParticipationEntrepriseUIViewInstance.Validating += FilialeEtParticipationEntrepriseUIViewInstance_Validating;
            CommentaireProperty.LoadingValueOnVisible += CommentaireProperty_LoadingValueOnVisible;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Crée une instance de la classe <see cref="FilialeEtParticipationEntrepriseUIView"/>
        /// </summary>
        public FilialeEtParticipationEntrepriseUIView()
            : base()
        {

        }

        #endregion

        #region Mise à jour des valeurs par défaut.

        /// <summary>
        /// Ajout les valeurs par défaut à un nouveau <see cref="FilialeEtParticipationEntrepriseUI"/>.
        /// </summary>
        private static void FilialeEtParticipationEntrepriseUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.Identification = new ParticipationIdentificationUI() { IdentificationId = Guid.NewGuid(), TypeDenomination = TypeDenomination.Societe, Adresse = new ParticipationAdresseUI() { Id = Guid.NewGuid() } };
            e.NewEntity.Immatriculation = new ParticipationImmatriculationUI();
            e.NewEntity.Complements = new ParticipationComplementsUI() { Coordonnees = new ParticipationCoordonneesUI() { Id = Guid.NewGuid() } };
            e.NewEntity.Juridique = new ParticipationJuridiqueUI() { IntegrationFiscale = new IntegrationFiscale() };
            e.NewEntity.Commentaire = new ParticipationCommentaireUI();
        }

        #endregion

        /// <summary>
        /// Retourne le titre associé à la civilité du dirigeant.
        /// </summary>
        /// <returns>Le titre. Null si le titre n'est pas trouvé.</returns>
        private Titre ObtenirTitre()
        {
            Titre titre = null;

            if (this.Identification.Titre.HasValue)
            {
				var resultat = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre() { Id = this.Identification.Titre.Value }, out BusinessResult businessResult);
                ((IViewBase)this.Module).CheckBusinessResult(businessResult);
                titre = resultat;
            }

            return titre;
        }

        /// <summary>
        /// Retourne le nom complet du dirigeant. Composé du titre accolé à la dénomination.
        /// </summary>
        [DependOn("Identification.Denomination")]
        [DependOn("Identification.Titre")]
        public string NomComplet
        {
            get
            {
                string titreEtNom = string.Empty;

                Titre titre = ObtenirTitre();

                if (titre != null)
                    titreEtNom = titre.Libelle + " ";

                titreEtNom += this.Identification.Denomination;

                return titreEtNom;
            }
        }

        #region Gestion du commentaire 

        /// <summary>
        /// Gestion du chargement du commentaire lors de la valeur d'une propriété sur visibilité.
        /// </summary>
        static void CommentaireProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<FilialeEtParticipationEntrepriseUIView> e)
        {
            if (e.ParentView.Commentaire == null)
            {
                // Force le chargement du commentaire.
                e.ParentView.SetValueWithoutEdit(CommentaireProperty, new ParticipationCommentaireUI());
                e.ParentView.SetValueWithoutEdit(CommentaireProperty, new ParticipationCommentaireUI());
                e.ParentView.Commentaire.SetValueWithoutEdit(ParticipationCommentaireUIView.CommentaireProperty, e.ParentView.ObtenirCommentaire(e.ParentView.Id));

            }
        }



        /// <summary>
        /// Retourne le commentaire associé au dossier.
        /// </summary>
        /// <param name="idParticipation">id de la participation.</param>
        /// <returns>Le commentaire associé au dossier.</returns>
        private string ObtenirCommentaire(Guid idParticipation)
        {
            string commentaire = null;
            if (!GuidHelper.IsNullOrEmpty(idParticipation))
            {
                var reb = CommentairesHelper.RetourneCommentaireInterlocuteur(idParticipation, TypeInterlocuteurUI.CoordonneesFiliales);

                if (CheckBusinessResult(reb))
                {
                    var response = reb.Value;

                    if (response != null && response.ValeursCommentaires != null && response.ValeursCommentaires.Count > 0)
                    {
                        commentaire = CommentairesHelper.MergeRtf(response.ValeursCommentaires["Contenu"]);
                    }
                }
            }

            return commentaire;
        }

        /// <summary>
        /// Validation et complétion des champs date de ajouté et le collaborateur lors de l'ajout du commentaire.
        /// </summary>
        private static void FilialeEtParticipationEntrepriseUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView> e)
        {

            if (e.EntityView.Commentaire != null && !string.IsNullOrWhiteSpace(e.EntityView.Commentaire.CommentaireAAjouter))
            {
                e.EntityView.Commentaire.EndEdit();
                e.EntityView.Commentaire.SetValueWithoutEdit(ParticipationCommentaireUIView.CommentaireProperty, CommentairesHelper.MergeRtf(CommentairesHelper.MetEnFormeCommentaireAAjouter(e.EntityView.Commentaire.CommentaireAAjouter, EntreeComptaUIContext.DefaultContext.CodeCollaborateur, e.EntityView.Commentaire.Commentaire, DateTime.Now), e.EntityView.Commentaire.Commentaire));
                e.EntityView.Commentaire.SetValueWithoutEdit(ParticipationCommentaireUIView.CommentaireAAjouterProperty, string.Empty);
            }

        }

        #endregion

        #region Generated Code

        /// <summary>
        /// Obtient ou définit la valeur de la propriété Id via la propriété <see cref="IdProperty"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }


        /// <summary>
        /// Obtient la valeur de la propriété Commentaire via la propriété <see cref="CommentaireProperty"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParticipationCommentaireUIView Commentaire
        {
            get { return GetValue(CommentaireProperty); }
        }


        /// <summary>
        /// Obtient la valeur de la propriété Juridique via la propriété <see cref="JuridiqueProperty"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParticipationJuridiqueUIView Juridique
        {
            get { return GetValue(JuridiqueProperty); }
        }


        /// <summary>
        /// Obtient la valeur de la propriété Complements via la propriété <see cref="ComplementsProperty"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParticipationComplementsUIView Complements
        {
            get { return GetValue(ComplementsProperty); }
        }


        /// <summary>
        /// Obtient la valeur de la propriété Identification via la propriété <see cref="IdentificationProperty"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParticipationIdentificationUIView Identification
        {
            get { return GetValue(IdentificationProperty); }
        }


        /// <summary>
        /// Obtient la valeur de la propriété Immatriculation via la propriété <see cref="ImmatriculationProperty"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParticipationImmatriculationUIView Immatriculation
        {
            get { return GetValue(ImmatriculationProperty); }
        }


        /// <summary>
        /// Obtient la description de la propriété locale <see cref="FilialeEtParticipationEntrepriseUIView"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView> FilialeEtParticipationEntrepriseUIViewInstance;


        /// <summary>
        /// Obtient la description de la propriété <see cref="Id"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, System.Guid> IdProperty;


        /// <summary>
        /// Obtient la description de la propriété <see cref="Commentaire"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationCommentaireUI, ParticipationCommentaireUIView> CommentaireProperty;


        /// <summary>
        /// Obtient la description de la propriété <see cref="Juridique"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationJuridiqueUI, ParticipationJuridiqueUIView> JuridiqueProperty;


        /// <summary>
        /// Obtient la description de la propriété <see cref="Complements"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationComplementsUI, ParticipationComplementsUIView> ComplementsProperty;


        /// <summary>
        /// Obtient la description de la propriété <see cref="Identification"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationIdentificationUI, ParticipationIdentificationUIView> IdentificationProperty;


        /// <summary>
        /// Obtient la description de la propriété <see cref="Immatriculation"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView, ParticipationImmatriculationUI, ParticipationImmatriculationUIView> ImmatriculationProperty;

        #endregion
    }
}
