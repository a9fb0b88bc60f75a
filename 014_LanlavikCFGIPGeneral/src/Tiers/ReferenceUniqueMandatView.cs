/*
 * Presents a ReferenceUniqueMandat entity as a view whose fields are read and written through the
 * inherited GetValue and SetValue calls, each keyed by a static descriptor declared at the top of
 * the class. Beyond the stored fields, the class adds one computed, read-only property,
 * LibelleEtat, which turns the four-letter code held in Etat into a text taken from
 * ApplicationResources in the current UI language. The codes it recognises are the SEPA direct
 * debit sequence types, and its resource keys sit under a SEPA settlement path. LibelleEtat reads
 * Etat again on each call and keeps no copy, and its DependOn attribute names Etat as the field it
 * is computed from.
 */
using System;
using Lanlavik.CFGIP.General;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// The generic argument binds this view to ReferenceUniqueMandat, and every descriptor below
    /// repeats that entity and view pair as its first two type arguments.
    /// </summary>
    public class ReferenceUniqueMandatView : EntityViewBase<ReferenceUniqueMandat>
    {
		/// <summary>
		/// Unlike the value descriptors, the instance descriptor is built with no name argument and
		/// no value type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView> ReferenceUniqueMandatViewInstance = new EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView>();
		/// <summary>
		/// Each descriptor's string argument is the same as the name of the property that uses it,
		/// so a rename has to change both.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> NumeroProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Numero");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>> DateSignatureProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>>("DateSignature");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>> DateDebutAutorisationProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>>("DateDebutAutorisation");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>> DateFinAutorisationProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<System.DateTime>>("DateFinAutorisation");
		/// <summary>
		/// Etat is held as a plain string, not an enum, so any text can be stored. Only the four
		/// exact codes tested in LibelleEtat get a label; anything else yields an empty label.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> EtatProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("Etat");
		/// <summary>
		/// Defaut is a Nullable bool, so it has three states: true, false and null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<bool>> DefautProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<bool>>("Defaut");
		/// <summary>
		/// IdEntreprise and Id are plain Guids, not Nullable, so neither can hold null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid> IdEntrepriseProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid>("IdEntreprise");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid> IdProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Guid>("Id");
		/// <summary>
		/// TypeAmendement and EtatAmendement use the AmendementType and AmendementEtat enums
		/// wrapped in Nullable, so null is distinct from any member of those enums.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementType>> TypeAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementType>>("TypeAmendement");
		/// <summary>
		/// The IBAN is kept as a plain string, and nothing in this class checks its format or
		/// length.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> IBANAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("IBANAmendement");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementEtat>> EtatAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementEtat>>("EtatAmendement");
		/// <summary>
		/// ICSPrecedent is another free string with no checks in this class.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> ICSPrecedentProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>("ICSPrecedent");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Numero
		{
			get
			{
				return this.GetValue<string>(NumeroProperty);
			}
			set
			{
				this.SetValue<string>(NumeroProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.DateTime> DateSignature
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DateSignatureProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateSignatureProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.DateTime> DateDebutAutorisation
		{
			get
			{
				// Start and end of the authorisation are set independently, and this class never
				// compares the two dates.
				return this.GetValue<System.Nullable<System.DateTime>>(DateDebutAutorisationProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateDebutAutorisationProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.DateTime> DateFinAutorisation
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DateFinAutorisationProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateFinAutorisationProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Etat
		{
			get
			{
				return this.GetValue<string>(EtatProperty);
			}
			set
			{
				this.SetValue<string>(EtatProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<bool> Defaut
		{
			get
			{
				return this.GetValue<System.Nullable<bool>>(DefautProperty);
			}
			set
			{
				this.SetValue<System.Nullable<bool>>(DefautProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Guid IdEntreprise
		{
			get
			{
				return this.GetValue<System.Guid>(IdEntrepriseProperty);
			}
			set
			{
				this.SetValue<System.Guid>(IdEntrepriseProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Guid Id
		{
			get
			{
				return this.GetValue<System.Guid>(IdProperty);
			}
			set
			{
				this.SetValue<System.Guid>(IdProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<AmendementType> TypeAmendement
		{
			get
			{
				return this.GetValue<System.Nullable<AmendementType>>(TypeAmendementProperty);
			}
			set
			{
				this.SetValue<System.Nullable<AmendementType>>(TypeAmendementProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string IBANAmendement
		{
			get
			{
				return this.GetValue<string>(IBANAmendementProperty);
			}
			set
			{
				this.SetValue<string>(IBANAmendementProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<AmendementEtat> EtatAmendement
		{
			get
			{
				return this.GetValue<System.Nullable<AmendementEtat>>(EtatAmendementProperty);
			}
			set
			{
				this.SetValue<System.Nullable<AmendementEtat>>(EtatAmendementProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string ICSPrecedent
		{
			get
			{
				return this.GetValue<string>(ICSPrecedentProperty);
			}
			set
			{
				this.SetValue<string>(ICSPrecedentProperty, value);
			}
		}
		/// <summary>
		/// The attribute names Etat by string, so it must stay equal to the Etat property's name
		/// for the dependency to point at the right field.
		/// </summary>
		[DependOn("Etat")]
		public string LibelleEtat
		{
			get
			{
				// The static string.Equals(string, string) compares ordinally and
				// case-sensitively, and a null Etat gives false rather than an exception. So Etat
				// = "frst" in lower case, or null, matches none of the four tests.
				if (string.Equals(this.Etat, "FRST"))
				{
					// The text is looked up on each read using the calling thread's
					// CurrentUICulture at that moment. If the UI culture changes, the next read
					// returns the text in the new language.
					return ApplicationResources.Instance.GetStringByLanguage("CFGIP.Production.Reglements.SEPA.EtatRum.Premier", System.Globalization.CultureInfo.CurrentUICulture);
				}
				if (string.Equals(this.Etat, "FNAL"))
				{
					// FNAL is the final collection of a series and maps to the Dernier key. The
					// four codes are distinct, so the order of the tests does not change the
					// result.
					return ApplicationResources.Instance.GetStringByLanguage("CFGIP.Production.Reglements.SEPA.EtatRum.Dernier", System.Globalization.CultureInfo.CurrentUICulture);
				}
				if (string.Equals(this.Etat, "OOFF"))
				{
					// OOFF is a one-off collection and maps to the Ponctuel key.
					return ApplicationResources.Instance.GetStringByLanguage("CFGIP.Production.Reglements.SEPA.EtatRum.Ponctuel", System.Globalization.CultureInfo.CurrentUICulture);
				}
				if (string.Equals(this.Etat, "RCUR"))
				{
					// RCUR is a recurring collection and maps to the Occurence key. For example,
					// Etat = "RCUR" fails the FRST, FNAL and OOFF tests and returns the Occurence
					// resource text.
					return ApplicationResources.Instance.GetStringByLanguage("CFGIP.Production.Reglements.SEPA.EtatRum.Occurence", System.Globalization.CultureInfo.CurrentUICulture);
				}
				// Any other value, including null, an empty string or a code with a trailing space
				// such as "RCUR ", falls through to string.Empty rather than null.
				return string.Empty;
			}
		}
    }
}
