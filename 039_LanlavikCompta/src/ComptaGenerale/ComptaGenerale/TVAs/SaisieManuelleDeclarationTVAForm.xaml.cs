/*
 * Builds the form for manual VAT declaration entry. The constructor loads the XAML, has the
 * factory create a SaisieManuelleDeclarationTVAModule and stores it in InternalModule, which the
 * Module property casts back to that type. It then points the online-help toolbar button at a
 * versioned address whose key depends on the application's operating mode.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
   using Lanlavik.Compta.Common;
   using Lanlavik.Compta.Common.ApplicationParametree.Commun;
   using Lanlavik.Compta.Common.Contextes;
   using Lanlavik.Compta.Common.Enumerations;
   using Lanlavik.Compta.Common.Transverses;
   using Lanlavik.Data;
   using Lanlavik.ServiceModel;
   using Lanlavik.Windows;
   using Lanlavik.Windows.Data;
   using Lanlavik.Windows.Lookups;
   using System.Diagnostics.CodeAnalysis;

   /// <summary>
   /// Interaction logic for SaisieManuelleDeclarationTVAForm.xaml
   /// </summary>
   [UIFormArbreProcessAttribute("C7EC2ABD-9CE8-4D6B-94BE-898C5C5DE050", "ComptaGenerale.ComptaGenerale.TVAs.SaisieManuelleDeclarationTVAForm.FormTitle", "Tva_SaisiManuel", "691DF214-8532-4957-91A8-524A90D152B9")]
   [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1309:FieldNamesMustNotBeginWithUnderscore", Justification = "Reviewed. Suppression is OK here.")]
   [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Mode SaaS, pas de documentation de la DLL")]
   public partial class SaisieManuelleDeclarationTVAForm : ContexteFormBase
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="SaisieManuelleDeclarationTVAForm" /> class.
      /// </summary>
      public SaisieManuelleDeclarationTVAForm()
      {
         // This runs first so that the toolbar button declared in the XAML exists before its Url
         // is set below.
         InitializeComponent();
         // Module reads InternalModule, so it only returns this form's module once this call has
         // run.
         InitializeModule();
         // Prestataire mode uses the help key "TVA_Url"; every other mode falls to
         // "TVA_Url_Indiv".
         if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
         {
            this.x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
         }
         else
         {
            this.x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
         }
      }

      /// <summary>
      /// Gets the module.
      /// </summary>
      /// <value>
      /// The module valeur.
      /// </value>
      public SaisieManuelleDeclarationTVAModule Module
      {
         get
         {
            // This is a direct cast, so it throws InvalidCastException if InternalModule holds a
            // module of another type.
            return (SaisieManuelleDeclarationTVAModule)InternalModule;
         }
      }

      /// <summary>
      /// Initializes the module.
      /// </summary>
      private void InitializeModule()
      {
         this.InternalModule = UIModuleFactory.CreateModule<SaisieManuelleDeclarationTVAModule>();
      }
   }
}
