using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournaux
{
    /// <summary>
    /// Vue des journaux du paramétrage
    /// </summary>
    public class ParamJournalUIView : EntityViewBase<ParamJournalUI>, IFournisseurDonneesParametrageJournal
    {
        #region Descriptions de propriétés

        /// <summary>
        /// Description de la propriété : <see cref="ParamJournalUIViewInstance" />
        /// Infomations supplémentaires : La propriété d'instance de la vue de l'entité.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamJournalUI, ParamJournalUIView> ParamJournalUIViewInstance = new EntityInstanceProperty<ParamJournalUI, ParamJournalUIView>();

        /// <summary>
        /// Description de la propriété : <see cref="Key" />
        /// Informations supplémentaires : Clé Unique - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid> KeyProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid>
            (
                "Key"
            );

        /// <summary>
        /// Description de la propriété : <see cref="ClasseEcriture" />
        /// Informations supplémentaires : Classe de l écriture sans virement - 1 Niveau Plein Format - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, ClasseEcriture> ClasseEcritureProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, ClasseEcriture>
            (
                "ClasseEcriture"
            );

        /// <summary>
        /// Description de la propriété : <see cref="Code" />
        /// Informations supplémentaires : Code du journal - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, String> CodeProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, String>
            (
                "Code"
            );

        /// <summary>
        /// Description de la propriété : <see cref="CompteContrepartieId" />
        /// Informations supplémentaires : Id du compte de contrepartie - 1er Niveau Plein Format
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Guid>> CompteContrepartieIdProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Guid>>
            (
                "CompteContrepartieId"
            );

        /// <summary>
        /// Description de la propriété : <see cref="DateCloture" />
        /// Informations supplémentaires : Date de cloture - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>> DateClotureProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>>
            (
                "DateCloture"
            );

        /// <summary>
        /// Description de la propriété : <see cref="DateDerniereEcriture" />
        /// Informations supplémentaires : Date de la dernière écriture - Optionnel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>> DateDerniereEcritureProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<DateTime>>
            (
                "DateDerniereEcriture"
            );

        /// <summary>
        /// Description de la propriété : <see cref="DernierNoPiece" />
        /// Informations supplémentaires : Dernier numéro de pièce saisi - Optionnel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, String> DernierNoPieceProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, String>
            (
                "DernierNoPiece"
            );

        /// <summary>
        /// Description de la propriété : <see cref="EstArretDateEcheance" />
        /// Informations supplémentaires : Indique si la Date d'échéance est arrêtée - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> EstArretDateEcheanceProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>>
            (
                "EstArretDateEcheance"
            );

        /// <summary>
        /// Description de la propriété : <see cref="EstArretDateFacture" />
        /// Informations supplémentaires : Indique si la Date de facture est arrêtée - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> EstArretDateFactureProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>>
            (
                "EstArretDateFacture"
            );

        /// <summary>
        /// Description de la propriété : <see cref="EstArretNoPiece" />
        /// Informations supplémentaires : Indique si le numéro de pièce est arrêté - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> EstArretNoPieceProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>>
            (
                "EstArretNoPiece"
            );

        /// <summary>
        /// Description de la propriété : <see cref="EstIncrementNoPiece" />
        /// Informations supplémentaires : Indique si le bouton d incrémentation du n° pièce est affiché - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> EstIncrementNoPieceProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>>
            (
                "EstIncrementNoPiece"
            );

        /// <summary>
        /// Description de la propriété : <see cref="EstMensuel" />
        /// Informations supplémentaires : Indique si le journal est mensuel - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> EstMensuelProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>>
            (
                "EstMensuel"
            );

        /// <summary>
        /// Description de la propriété : <see cref="EstSaisieClientAutorisee" />
        /// Informations supplémentaires : Indique Si La Saisie Client Est Autorisé - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> EstSaisieClientAutoriseeProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>>
            (
                "EstSaisieClientAutorisee"
            );

        /// <summary>
        /// Description de la propriété : <see cref="JournalId" />
        /// Informations supplémentaires : Identifiant unique - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid> JournalIdProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Guid>
            (
                "JournalId"
            );

        /// <summary>
        /// Description de la propriété : <see cref="Libelle" />
        /// Informations supplémentaires : Libellé du journal - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, String> LibelleProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, String>
            (
                "Libelle"
            );

        /// <summary>
        /// Description de la propriété : <see cref="NombreEcritures" />
        /// Informations supplémentaires : Nombre d écritures - Optionnel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Int32>> NombreEcrituresProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Int32>>
            (
                "NombreEcritures"
            );

        /// <summary>
        /// Description de la propriété : <see cref="NombreMouvements" />
        /// Informations supplémentaires : Nombre de mouvements - Optionnel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Int32>> NombreMouvementsProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<Int32>>
            (
                "NombreMouvements"
            );

        /// <summary>
        /// Description de la propriété : <see cref="TypeExtourne" />
        /// Informations supplémentaires : Type d'extourne du journal - Optionnel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<TypeExtourne>> TypeExtourneProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, Nullable<TypeExtourne>>
            (
                "TypeExtourne"
            );

        /// <summary>
        /// Description de la propriété : <see cref="TypeJournal" />
        /// Informations supplémentaires : Type de journal - Not Null
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeJournal> TypeJournalProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, TypeJournal>
            (
                "TypeJournal"
            );

        /// <summary>
        /// Description de la propriété : <see cref="DroitModificationLibelle" />
        /// Informations supplémentaires : Droit de modification du libellé du journal
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamJournalUI, ParamJournalUIView, RightType> DroitModificationLibelleProperty = 
            new EntityValueProperty<ParamJournalUI, ParamJournalUIView, RightType>
            (
                "DroitModificationLibelle"
            );

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur statique
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ParamJournalUIView()
        {
            #region Evénements

            ParamJournalUIViewInstance.SetDefaultValues += ParamJournalUIViewInstance_SetDefaultValues;
            ParamJournalUIViewInstance.Validating += ParamJournalUIViewInstance_Validating;

            #endregion

            #region Validation maximale et minimale des propriétés

            CodeProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            CodeProperty.CharacterCasing = CharacterCasing.Upper;
            LibelleProperty.MaxLength = 30;
            CompteContrepartieIdProperty.MaxLength = 16;

            #endregion

            #region Evénements sur les propriétés

            CodeProperty.Changing += CodeProperty_Changing;
            TypeJournalProperty.Changed += TypeJournalProperty_Changed;
            ClasseEcritureProperty.Changing += ClasseEcritureProperty_Changing;
            DernierNoPieceProperty.CharacterCasing = CharacterCasing.Upper;
            DernierNoPieceProperty.MaxLength = (int)EcritureRules.TailleSaisieNumeroPiece;
            DernierNoPieceProperty.Changed += DernierNoPieceProperty_Changed;
            EstMensuelProperty.Changing += EstMensuelProperty_Changing;
            TypeExtourneProperty.Changing += TypeExtourneProperty_Changing;
            CompteContrepartieIdProperty.Changing += CompteContrepartieIdProperty_Changing;
            EstIncrementNoPieceProperty.Changing += EstIncrementNoPieceProperty_Changing;
            EstArretDateEcheanceProperty.Changing += EstArretDateEcheanceProperty_Changing;
            EstArretDateFactureProperty.Changing += EstArretDateFactureProperty_Changing;
            EstArretNoPieceProperty.Changing += EstArretNoPieceProperty_Changing;
            #endregion
        }

        private static void EstArretNoPieceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> e)
        {
            e.BusinessResult.Merge(VerifierDroitModification(e.EntityView));
        }

        private static void EstArretDateFactureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> e)
        {
            e.BusinessResult.Merge(VerifierDroitModification(e.EntityView));
        }

        private static void EstArretDateEcheanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> e)
        {
            e.BusinessResult.Merge(VerifierDroitModification(e.EntityView));
        }

        private static void EstIncrementNoPieceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, Nullable<Boolean>> e)
        {
            e.BusinessResult.Merge(VerifierDroitModification(e.EntityView));
        }

        private static void CompteContrepartieIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, Guid?> e)
        {
            e.BusinessResult.Merge(VerifierDroitModification(e.EntityView));
        }

        private static void TypeExtourneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, Nullable<TypeExtourne>> e)
        {
            e.BusinessResult.Merge(VerifierDroitModification(e.EntityView));
        }

        private static void EstMensuelProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, bool?> e)
        {
            e.BusinessResult.Merge(VerifierDroitModification(e.EntityView));
            if (e.BusinessResult.IsSuccess)
            {
                e.BusinessResult.Merge(JournalRules.DroitModificationEstMensuel(e.EntityView.Entity.NombreMouvements, e.EntityView.TypeJournal));
            }
        }

        /// <summary>
        /// Méthode qui vérifie si le journal peut être modifié, dans le cas d'un journal étalon les modifications ne sont pas autorisés.
        /// </summary>
        /// <param name="paramJournalView">La vue du journal</param>
        /// <returns>Le résultat de la validation avec la liste d'éventuels erreurs</returns>
        public static BusinessResult VerifierDroitModification(ParamJournalUIView paramJournalView)
        {
            var businessResult = new BusinessResult();

            if (!paramJournalView.IsAdding)
            {
                var journalEtalonResult = paramJournalView.Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description)
                                                          .ObtenirJournalEtalon(EntreeComptaUIContext.DefaultContext.IdEntreprise, paramJournalView.Code);
                businessResult.Merge(journalEtalonResult);

                if (journalEtalonResult.IsSuccess && journalEtalonResult.Value != null)
                {
                    var dossierCourantResult = paramJournalView.Module.InstanceFor<DossierDataProvider>(DossierDataProvider.Description)
                                                           .ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);
                    businessResult.Merge(dossierCourantResult);

                    if (dossierCourantResult.IsSuccess && dossierCourantResult.Value != null)
                    {
                        businessResult.Merge(JournalRules.ControlerModificationJournal(dossierCourantResult.Value));
                    }
                }
            }
            return businessResult;
        }

        private static void DernierNoPieceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamJournalUI, ParamJournalUIView, string> e)
        {
            e.EntityView.DernierNoPiece = e.CurrentValue.TrimStart();
        }

        private static void ParamJournalUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamJournalUI, ParamJournalUIView> e)
        {
            BusinessResult businessResult = JournalRules.ControlerJournalRules(e.EntityView.UpdatingEntity);
            businessResult.Merge(JournalRules.ControlerLibelleJournal(e.EntityView.UpdatingEntity));
            e.BusinessResult.Merge(businessResult);
        }

        private static void ClasseEcritureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, ClasseEcriture> e)
        {
            BusinessResult businessResult = VerifierDroitModification(e.EntityView);
            if (!businessResult.IsSuccess)
            {
                e.BusinessResult.Merge(businessResult);
            }
            e.BusinessResult.Merge(JournalRules.EstClasseModifiable(e.EntityView.Entity.NombreMouvements));
        }

        private static void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamJournalUI, ParamJournalUIView, string> e)
        {
            BusinessResult businessResult = VerifierDroitModification(e.EntityView);
            if (!businessResult.IsSuccess)
            {
                e.BusinessResult.Merge(businessResult);
            }
            // Contrôle sur les droits CFGP et les compte associé à un journal étalon
            BusinessResult<Dossier> dossierCourantResult = e.EntityView.Module.InstanceFor<DossierDataProvider>(DossierDataProvider.Description)
                                                  .ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);
            e.BusinessResult.Merge(dossierCourantResult);
            if (dossierCourantResult.IsSuccess && dossierCourantResult.Value != null)
            {
                if (DossierEtalonRules.PossedeRole(dossierCourantResult.Value, RoleEtalon.CFGP) && !JournalRules.EstAutoriseCreerJournal(dossierCourantResult.Value))
                {
                    var journalEtalonResult = e.EntityView.Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description)
                                                                                      .ObtenirJournalEtalon(EntreeComptaUIContext.DefaultContext.IdEntreprise, e.ProposedValue);
                    e.BusinessResult.Merge(journalEtalonResult);
                    if (!journalEtalonResult.IsSuccess || journalEtalonResult.Value == null)
                    {
                        BusinessResult businessResultEtalon = JournalRules.ControlerCodeJournalDansEtalon(journalEtalonResult.Value);
                        e.BusinessResult.Merge(businessResultEtalon);
                        e.Handled = true;
                    }
                }
            }

            if (!JournalRules.EstCodeModifiable(e.EntityView.IsAdding))
            {
                e.BusinessResult.AddError(BusinessErrorKindsCompta.Journaux.ErreurCodeNonModifiable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxForm.MessageModificationCodeImpossible");
            }
        }

        private static void TypeJournalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamJournalUI, ParamJournalUIView, TypeJournal> e)
        {
            e.EntityView.TypeExtourne = JournalRules.DonnerTypeExtourneParDefaut(e.EntityView.TypeJournal);
        }

        private static void ParamJournalUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamJournalUI, ParamJournalUIView> e)
        {
            e.NewEntity.Key = Guid.NewGuid();
            e.NewEntity.JournalId = Guid.NewGuid();
            e.EntityView.CheckBusinessResult(JournalRules.InitialiserRules(e.NewEntity, e.EntityView));
        }

        #endregion

        #region ParamJournalUI

        /// <summary>
        /// Donne le droit sur la modification du type d'extourne.
        /// </summary>
        [DependOn(nameof(TypeJournal))]
        public RightType DroitModificationTypeExtourne
        {
            get
            {
                // TypeExtourne est seulement autorisé pour les journaux Achats et Ventes
                return this.TypeJournal == TypeJournal.Achat || this.TypeJournal == TypeJournal.Vente
                           ? RightType.Update : RightType.Update;
            }
        }

        /// <summary>
        /// Charge la date de début du premier exercice ouvert du dossier courant.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<DateTime?> DonnerDateDebutPremierExercice()
        {
            BusinessResult<DateTime?> result = new BusinessResult<DateTime?>();

            BusinessResult<Exercice> exo = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                .ChargerPremierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId);
            result.Merge(exo);

            if (exo.IsSuccess && exo.Value != null)
            {
                result.Value = exo.Value.DtDeb;
            }

            return result;
        }

        /// <summary>
        /// Charge la date de fin du dernier exercice clos du dossier courant.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<DateTime?> DonnerDateFinDernierExerciceClos()
        {
            BusinessResult<DateTime?> result = new BusinessResult<DateTime?>();
            BusinessResult<Exercice> exo = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                .ChargerDernierExerciceClosOuArchive(EntreeComptaUIContext.DefaultContext.DossierId);
            result.Merge(exo);

            if (result.IsSuccess && exo.Value != null)
            {
                result.Value = exo.Value.DtFin;
            }

            return result;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Clé technique
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get { return GetValue<Guid>(KeyProperty); }
            set { SetValue<Guid>(KeyProperty, value); }
        }


        /// <summary>
        /// Classe de l écriture sans virement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ClasseEcriture ClasseEcriture
        {
            get { return GetValue<ClasseEcriture>(ClasseEcritureProperty); }
            set { SetValue<ClasseEcriture>(ClasseEcritureProperty, value); }
        }


        /// <summary>
        /// Code du journal
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Code
        {
            get { return GetValue<String>(CodeProperty); }
            set { SetValue<String>(CodeProperty, value); }
        }


        /// <summary>
        /// Id du compte de contrepartie
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> CompteContrepartieId
        {
            get { return GetValue<Nullable<Guid>>(CompteContrepartieIdProperty); }
            set { SetValue<Nullable<Guid>>(CompteContrepartieIdProperty, value); }
        }


        /// <summary>
        /// Date de cloture
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateCloture
        {
            get { return GetValue<Nullable<DateTime>>(DateClotureProperty); }
            set { SetValue<Nullable<DateTime>>(DateClotureProperty, value); }
        }


        /// <summary>
        /// Date de la dernière écriture
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDerniereEcriture
        {
            get { return GetValue<Nullable<DateTime>>(DateDerniereEcritureProperty); }
            set { SetValue<Nullable<DateTime>>(DateDerniereEcritureProperty, value); }
        }


        /// <summary>
        /// Dernier numéro de pièce saisi
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String DernierNoPiece
        {
            get { return GetValue<String>(DernierNoPieceProperty); }
            set { SetValue<String>(DernierNoPieceProperty, value); }
        }


        /// <summary>
        /// Indique si la Date d'échéance est arrêtée
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstArretDateEcheance
        {
            get { return GetValue<Nullable<Boolean>>(EstArretDateEcheanceProperty); }
            set { SetValue<Nullable<Boolean>>(EstArretDateEcheanceProperty, value); }
        }


        /// <summary>
        /// Indique si la Date de facture est arrêtée
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstArretDateFacture
        {
            get { return GetValue<Nullable<Boolean>>(EstArretDateFactureProperty); }
            set { SetValue<Nullable<Boolean>>(EstArretDateFactureProperty, value); }
        }


        /// <summary>
        /// Indique si le numéro de pièce est arrêté
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstArretNoPiece
        {
            get { return GetValue<Nullable<Boolean>>(EstArretNoPieceProperty); }
            set { SetValue<Nullable<Boolean>>(EstArretNoPieceProperty, value); }
        }


        /// <summary>
        /// Indique si le bouton d incrémentation du n° pièce est affiché
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstIncrementNoPiece
        {
            get { return GetValue<Nullable<Boolean>>(EstIncrementNoPieceProperty); }
            set { SetValue<Nullable<Boolean>>(EstIncrementNoPieceProperty, value); }
        }


        /// <summary>
        /// Indique si le journal est mensuel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstMensuel
        {
            get { return GetValue<Nullable<Boolean>>(EstMensuelProperty); }
            set { SetValue<Nullable<Boolean>>(EstMensuelProperty, value); }
        }


        /// <summary>
        /// Indique Si La Saisie Client Est Autorisé
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstSaisieClientAutorisee
        {
            get { return GetValue<Nullable<Boolean>>(EstSaisieClientAutoriseeProperty); }
            set { SetValue<Nullable<Boolean>>(EstSaisieClientAutoriseeProperty, value); }
        }


        /// <summary>
        /// Identifiant unique
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid JournalId
        {
            get { return GetValue<Guid>(JournalIdProperty); }
            set { SetValue<Guid>(JournalIdProperty, value); }
        }


        /// <summary>
        /// Libellé du journal
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Libelle
        {
            get { return GetValue<String>(LibelleProperty); }
            set { SetValue<String>(LibelleProperty, value); }
        }


        /// <summary>
        /// Nombre d écritures
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Int32> NombreEcritures
        {
            get { return GetValue<Nullable<Int32>>(NombreEcrituresProperty); }
            set { SetValue<Nullable<Int32>>(NombreEcrituresProperty, value); }
        }


        /// <summary>
        /// Nombre de mouvements
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Int32> NombreMouvements
        {
            get { return GetValue<Nullable<Int32>>(NombreMouvementsProperty); }
            set { SetValue<Nullable<Int32>>(NombreMouvementsProperty, value); }
        }


        /// <summary>
        /// Type d'extourne du journal
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<TypeExtourne> TypeExtourne
        {
            get { return GetValue<Nullable<TypeExtourne>>(TypeExtourneProperty); }
            set { SetValue<Nullable<TypeExtourne>>(TypeExtourneProperty, value); }
        }


        /// <summary>
        /// Type de journal
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeJournal TypeJournal
        {
            get { return GetValue<TypeJournal>(TypeJournalProperty); }
            set { SetValue<TypeJournal>(TypeJournalProperty, value); }
        }


        /// <summary>
        /// Droit de modification du libellé du journal
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RightType DroitModificationLibelle
        {
            get { return GetValue<RightType>(DroitModificationLibelleProperty); }
            set { SetValue<RightType>(DroitModificationLibelleProperty, value); }
        }

        #endregion
    }
}
