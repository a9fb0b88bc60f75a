namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
   using Lanlavik.Windows.Data;

   /// <summary>
   /// Interaction logic for AnnulationTeletransmissionTVAForm.xaml
   /// </summary>
   public partial class AnnulationTeletransmissionTVAForm : Lanlavik.Progiciel.Windows.UIForm
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="AnnulationTeletransmissionTVAForm"/> class.
      /// </summary>
      public AnnulationTeletransmissionTVAForm()
      {
         InitializeComponent();
         // The module must exist before the form is used, since Module casts InternalModule and
         // returns null if it was never set.
         InitializeModule();
      }

      /// <summary>
      /// Gets the module.
      /// </summary>
      /// <value>
      /// The module.
      /// </value>
      public AnnulationTeletransmissionTVAModule Module
      {
         get
         {
            return (AnnulationTeletransmissionTVAModule)InternalModule;
         }
      }

      /// <summary>
      /// Affiche la télétransmission TVA.
      /// </summary>
      public void AfficherTeletransmissionTVA()
      {
         // Moving to the first item raises the manager's FirstExecuted, which loads the latest VAT
         // return before Refresh and the modal display.
         this.Module.Manager.MoveCurrentToFirst();
         this.Module.Refresh();
         this.ShowDialog();
      }

      /// <summary>
      /// Initializes the module.
      /// </summary>
      private void InitializeModule()
      {
         this.InternalModule = UIModuleFactory.CreateModule<AnnulationTeletransmissionTVAModule>();
      }
   }
}
