namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Cette classe décrit la vue de l'entité <see cref="DeclarationTVACode"/>.
    /// </summary>
    public class DeclarationTVACodeView : EntityViewBase<DeclarationTVACode>
    {
        #region Propriétés de base

        /// <summary>
        /// Propriété de base pour l'Id de la DeclarationTVACode
        /// </summary>
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid> IdProperty =
            new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid>("Id");

        /// <summary>
        /// Identifiant de la TVA.
        /// </summary>
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid> TVAIdProperty =
            new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid>("TVAId");

        /// <summary>
        /// Code de la TVA.
        /// </summary>
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> CodeProperty =
            new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Code");

        /// <summary>
        /// Libelle de la TVA.
        /// </summary>
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> LibelleProperty =
            new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Libelle");

        /// <summary>
        /// Ce code de TVA doit-il être exclu de la déclaration de TVA.
        /// </summary>
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Boolean?> EstExcluDeclarationProperty =
            new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Boolean?>("EstExcluDeclaration");

		/// <summary>
		/// Fait générateur de TVA du code.
		/// </summary>
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA> FaitGenerateurTVAProperty =
            new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA>("FaitGenerateurTVA");

        /// <summary>
        /// Propriété de base pour la liste des DeclarationTVASynthese
        /// </summary>
        public static readonly EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView> ListeTVASyntheseProperty =
            new EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView>("ListeTVASynthese");

        /// <summary>
        /// Propriété de base pour l'instance de l'entité. Elle permet de pointer sur la vue elle-même.
        /// </summary>
        public static readonly EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView> DeclarationTVACodeViewInstance =
            new EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView>();

        /// <summary>
        /// Propriété de base pour la liste des TypeOperationTVA.
        /// </summary>
        public static readonly EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty =
            new EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView>("TypeOperationTVA");

        #endregion


        /// <summary>
        /// Identifiant de la DeclarationTVACode.
        /// </summary>
        public Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                // Setting a new identifier changes which DeclarationTVACode this view stands for.
                // An unassigned Guid property reads as Guid.Empty, so Guid.Empty should not be
                // mistaken for a real identifier.
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Identifiant de la TVA.
        /// </summary>
        public Guid TVAId
        {
            get
            {
                return this.GetValue(TVAIdProperty);
            }
            set
            {
                // TVAId points to the VAT code definition, while Id identifies this declaration
                // entry. The two are distinct Guids and must not be swapped.
                this.SetValue(TVAIdProperty, value);
            }
        }

        /// <summary>
        /// Code de la TVA.
        /// </summary>
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }
            set
            {
                // Code and Libelle are strings that may be null. Callers that compare or display
                // them should allow for a missing value.
                this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Libelle de la TVA.
        /// </summary>
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Ce code de TVA doit-il être exclu de la déclaration de TVA.
        /// </summary>
        public Boolean? EstExcluDeclaration
        {
            get
            {
                // The value is nullable, so there are three states. Null means the exclusion is
                // not set and must not be read as false. Callers that need a plain yes or no
                // should decide explicitly how to treat null, for example with
                // GetValueOrDefault(), which turns null into false.
                return this.GetValue(EstExcluDeclarationProperty);
            }
            set
            {
                // The stored value, including null, passes through SetValue with
                // EstExcluDeclarationProperty. Its descriptor name "EstExcluDeclaration" must stay
                // identical to the entity member name for the binding to hold.
                this.SetValue(EstExcluDeclarationProperty, value);
            }
        }

		/// <summary>
        /// Fait générateur de TVA du code.
        /// </summary>
        public FaitGenerateurTVA FaitGenerateurTVA
        {
            get
            {
                return this.GetValue(FaitGenerateurTVAProperty);
            }

            set
            {
                // The value is an enum, so an unset field reads as the enum's zero value rather
                // than null.
                this.SetValue(FaitGenerateurTVAProperty, value);
            }
        }

        /// <summary>
        /// Liste des DeclarationTVASynthese.
        /// </summary>
        public ListView<DeclarationTVASyntheseView> ListeTVASynthese
        {
            get
            {
                // The list has no setter because it is read through ListeTVASyntheseProperty,
                // whose descriptor is bound to the entity member named "ListeTVASynthese". Callers
                // change the synthesis lines through the returned ListView rather than by
                // replacing the list.
                return this.GetValue(ListeTVASyntheseProperty);
            }
        }

        /// <summary>
        /// TypeOperationTVA.
        /// </summary>
        public TypeOperationTVAView TypeOperationTVA
        {
            get
            {
                // The operation type is read-only here and is returned as a TypeOperationTVAView
                // built from the "TypeOperationTVA" reference. Code that needs a different
                // operation type has to change it on the referenced entity.
                return this.GetValue(TypeOperationTVAProperty);
            }
        }
    }
}
