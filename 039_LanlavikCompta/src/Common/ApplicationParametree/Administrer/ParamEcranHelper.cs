/*
 * Fetches a screen definition by id and optional version through ParamEcranDataProvider, then
 * opens a preview chosen by the screen's type. A parameter screen is shown by loading its working
 * PAML description into a designer module, after its schema and templates are registered, and
 * running the designer control's preview command on that module. A web screen opens a dialog form
 * that carries only the id and version. Screens with no type, or developed ones, get a message
 * instead. The provider's result is returned unchanged, so the caller can still see a failure.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Transformer.Paml;
using Lanlavik.Windows.Transformer.Paml.Designer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Transformer;
using System.Xml.Schema;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
   /// <summary>
   /// Classe Helper pour l'appel de l'écran ParamEcran
   /// </summary>
   /// GP-52004 ajout de la visualisation de la maquette
   public static class ParamEcranHelper
   {
      /// <summary>
      /// Visualiser l'écran
      /// </summary>
      /// <param name="idEcran">Identifiant écran à visualiser</param>
      /// <param name="versionId">Version de l'écran à visualiser</param>
      /// <param name="objetProvider">Le provider</param>
      /// <returns>Résultat de l'opération</returns>
      public static BusinessResult VisualiserEcran(Guid idEcran, Guid? versionId, IObjectProvider objetProvider)
      {
         // A null versionId is passed straight to the provider, so which version is returned in
         // that case is decided by ObtenirParamEcran.
         BusinessResult<ParamEcran> resultVisualisation = objetProvider.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(idEcran, versionId);

         // A failed lookup or a null value skips every display branch, but the result is still
         // returned to the caller.
         if (resultVisualisation.IsSuccess && resultVisualisation.Value != null)
         {
            switch (resultVisualisation.Value.TypeEcran)
            {
               case EnumTypeEcran.EcranParametre:
                  {
                     // The module is set up in a fixed order: the schema from the assembly
                     // resource, then the templates, and finally the screen description.
                     PamlDesignerModule paramEcranModulePaml = new PamlDesignerModule();
                     paramEcranModulePaml.RegisterSchema(typeof(BrameRioTemplates).Assembly.GetManifestResourceStream("Lanlavik.Compta.ComptaGenerale.ApplicationParametree.Commun.IHM.PamlToXaml.BrameRioSchema.xsd"));
                     paramEcranModulePaml.RegisterToXamlTemplate(new BrameRioTemplates());
                     // The preview is built from ParamEcranTravail's XML description, which is
                     // converted from PAML text into a stream.
                     paramEcranModulePaml.LoadMainPamlToDesigner(ParseurPamlRules.ConvertirPamlEnStream(resultVisualisation.Value.ParamEcranTravail.DescriptionXmlEcran));
 
                     // The control is bound to the module and its preview command runs at once
                     // with the module as parameter.
                     PamlDesignerControl frm = new PamlDesignerControl();
                     frm.DataContext = paramEcranModulePaml;
                     frm.PreviewCommand.Execute(paramEcranModulePaml);
                  }
                  break;

               case EnumTypeEcran.Web:
                  {
                     VisualiserEcranFormProxy modalForm = UIFormProxy<VisualiserEcranFormProxy>.Instance;

                     // construire le form
                     ParamVisualiserEcranForm form = new ParamVisualiserEcranForm()
                     {
                        EcranId = idEcran,
                        VersionId = versionId
                     };

                     // afficher le form
                     modalForm.ShowDialog(form, DialogHostButton.Cancel);
                  }
                  break;

               // These two types produce only a message box, and the method still returns the
               // successful result.
               case EnumTypeEcran.Aucun:
               case EnumTypeEcran.EcranDeveloppe:
                  DialogBox.ShowMessage("ApplicationParametree.Administrer.DevelopperApplicationForm.MsgVisualisationEcranImpossible", System.Windows.MessageBoxButton.OK);
                  break;
            }
         }

         return resultVisualisation;
      }
   }
}
