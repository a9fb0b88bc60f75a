/*
 * Adds three things to the company record entry module: choosing a convention type for the
 * selected partner through a lookup, printing the participations grid, and uploading or deleting
 * the record's images. An image upload flows from the command's Execute handler into
 * EnregistrementLogo. That method saves pending edits, asks for a BMP file and checks its size. It
 * then decodes the file into the view through MiseAJourVisuelImage, makes sure the image slot has
 * an Id, and streams the same file to the logo service. The CanExecute handlers tie the commands
 * to a record that is not being added and, for deletion, to the existence flag of the slot named
 * by the command parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Input;
using Lanlavik.Reporting.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        /// <summary>
        /// Opens a single-selection lookup of convention types for the current partner. When
        /// exactly one code comes back, it reads that type from the service and appends a new
        /// Convention that points to its Id to the partner's conventions. A null result, an empty
        /// list or a service failure leaves the conventions unchanged.
        /// </summary>
        void OuvreModale()
        {
            LookupHelper aHelper = LookupHelper.CreateHelper(this);
            aHelper.KindId = "id=CFGIP.General.TypeConvention;assembly=CFGIP.General.UI";
            aHelper.IsMultiSelection = false;
            // The handler is attached before Show so that it can set PartenaireId on the lookup
            // parameters when the lookup initializes.
            TypeConventionLookupModule.LookupEvents[aHelper].Initialize += LookupEventsManager_Initialize;
            List<string> aSelectedId = (List<string>)aHelper.Show();

            if (aSelectedId != null && aSelectedId.Count == 1)
            {
                // The lookup only returns a code, so the service is queried with a TypeConvention
                // carrying just that Code to obtain its Id.
                BusinessResult<TypeConvention> aResult =
                   Lanlavik.ServiceModel.ServiceProviderHelper<IParametresTiersService>.Instance.LireTypeConvention(new TypeConvention() { Code = aSelectedId[0] });
                if (CheckBusinessResult(aResult))
                {
                    Convention aConvention = new Convention() { TypeConventionId = aResult.Value.Id };
                    // A null list is first replaced by an empty one through SetValueWithoutEdit,
                    // so AjoutConvention has a list to add to. BeginEdit is called only after
                    // that, and the convention is added inside the edit.
                    if (CurrentItem.ListePartenaire.CurrentItem.Conventions.ListeConventions == null)
                    {
                        CurrentItem.ListePartenaire.CurrentItem.Conventions.SetValueWithoutEdit(PartenaireEntrepriseConventionsUIView.ListeConventionsProperty,
                            new List<Convention>());
                    }
                    CurrentItem.ListePartenaire.CurrentItem.Conventions.BeginEdit();
                    CurrentItem.ListePartenaire.CurrentItem.Conventions.AjoutConvention(aConvention);
                }
            }
        }

        /// <summary>
        /// Passes the Id of the partner currently selected in ListePartenaire to the lookup, the
        /// same partner whose conventions OuvreModale extends.
        /// </summary>
        void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<TypeConventionParams> aInitializeLookupModuleEventArgs)
        {
            aInitializeLookupModuleEventArgs.Params.PartenaireId = CurrentItem.ListePartenaire.CurrentItem.Id;
        }

        /// <summary>
        /// CanExecute below reads IsAdding, which is why the command names this property path in
        /// its DependOn attribute.
        /// </summary>
        [DependOn("CurrentItem.IsAdding")]
        public ViewCommand ModifierImageEntrepriseCommand
        {
            get
            {
                return GetValue(ModifierImageEntrepriseCommandProperty);
            }
        }

        /// <summary>
        /// Enabled only for an existing record. A null current item, or one still being added,
        /// cannot take images, since the upload sends CurrentItem.Id as IdTiers.
        /// </summary>
        static void ModifierImageEntrepriseCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem != null && !e.EntityView.CurrentItem.IsAdding;
        }

        static void ModifierImageEntrepriseCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Execute repeats the CanExecute test, so a direct invocation on a record that is
            // being added does nothing.
            if (e.EntityView.CurrentItem != null && !e.EntityView.CurrentItem.IsAdding)
            {
                EnregistrementLogo(e);
            }
        }

        /// <summary>
        /// Lets a subscriber supply the grid to print by filling DataGrid in the
        /// ImprimerGridEventArgs it receives.
        /// </summary>
        public event EventHandler<ImprimerGridEventArgs> ImprimerParticipationsEvent;

        public ViewCommand ImprimerParticipationsCommand
        {
            get
            {
                return GetValue(ImprimerParticipationsCommandProperty);
            }
        }

        static void ImprimerParticipationsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // With no subscriber nothing happens, and if the subscriber leaves DataGrid null no
            // report dialog opens.
            if (e.EntityView.ImprimerParticipationsEvent != null)
            {
                ImprimerGridEventArgs aImprimerArgs = new ImprimerGridEventArgs();
                e.EntityView.ImprimerParticipationsEvent(e.EntityView, aImprimerArgs);
                if (aImprimerArgs.DataGrid != null)
                {
                    // The report is built from the grid the subscriber returned, with the other
                    // two constructor arguments passed as null.
                    TabularReportManager aReportManager = new ExtendedDataGridReportManager(aImprimerArgs.DataGrid, null, null);
                    aReportManager.ShowDialog();
                }
            }
        }

        #region logos

        /// <summary>
        /// Uploads an image into the slot named by the command parameter. The steps run in order:
        /// save the record, pick a file, check its size, decode it for display, make sure the slot
        /// has an Id, upload, then report. Each early return skips every later step, including the
        /// final CheckBusinessResult.
        /// </summary>
        static void EnregistrementLogo(ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> aViewCommandExecutedEventArgs)
        {
            TypeLogoTiers typeImage = (TypeLogoTiers)aViewCommandExecutedEventArgs.Parameter;
            // The record must save successfully before any image work. A parameter of None returns
            // right after that save, so it never opens a file dialog.
            if (aViewCommandExecutedEventArgs.EntityView.EnregistrerSaisie(true))
            {
                if (typeImage == TypeLogoTiers.None)
                {
                    return;
                }

                OpenFileDialog aOpenFileDialog = new OpenFileDialog();
                // The filter pairs a localized label with the *.BMP pattern, so the dialog lists
                // bitmap files.
                aOpenFileDialog.Filter = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.FichierBitmap") + " | *.BMP";

                if (aOpenFileDialog.ShowDialog() == false)
                {
                    return;
                }

                Wait.ShowWaitStatus();
                string aFileName = aOpenFileDialog.FileName;
                // The limit is 2 048 000 bytes. A 2 100 000-byte file shows the ImageTropLourde
                // message and stops, while a 2 000 000-byte file continues.
                if (new FileInfo(aFileName).Length > 2048000) //2Mo
                {
                    DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ImageTropLourde", MessageBoxButton.OK);
                    return;
                }

                // One stream serves two purposes: it is decoded for display first, then rewound
                // and sent to the service.
                FileStream aFileStreamReader = File.OpenRead(aFileName);
                BusinessResult aOperationResult;
                // A decoding failure comes back as a violation in aOperationResult rather than as
                // an exception. IsSuccess is then false, the upload is skipped, and the error is
                // shown at the end.
                aViewCommandExecutedEventArgs.EntityView.MiseAJourVisuelImage(aFileStreamReader, typeImage, out aOperationResult);
                if (aOperationResult.IsSuccess)
                {
                    ParametreEnregistreLogoTierStreaming aParametreEnregistreLogoTierStreaming = new ParametreEnregistreLogoTierStreaming();
                    aParametreEnregistreLogoTierStreaming.TypeLogoTiers = typeImage;
                    switch (typeImage)
                    {
                        case TypeLogoTiers.Logo:
                            // Each slot keeps its own nullable Guid. When it has none, a new Guid
                            // is written without opening an edit; an existing Id is reused, so a
                            // replacement image is sent under the same Id. The same pattern
                            // repeats for each of the six slots below.
                            if (aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdLogo == null)
                            {
                                aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdLogoProperty, Guid.NewGuid());
                            }
                            aParametreEnregistreLogoTierStreaming.Id = aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdLogo.Value;
                            break;
                        case TypeLogoTiers.VisuelEntreprise:
                            if (aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdVisuelEntreprise == null)
                            {
                                aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdVisuelEntrepriseProperty, Guid.NewGuid());
                            }
                            aParametreEnregistreLogoTierStreaming.Id = aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdVisuelEntreprise.Value;
                            break;
                        case TypeLogoTiers.Filigrane:
                            if (aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdFiligrane == null)
                            {
                                aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdFiligraneProperty, Guid.NewGuid());
                            }
                            aParametreEnregistreLogoTierStreaming.Id = aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdFiligrane.Value;
                            break;
                        case TypeLogoTiers.Image1:
                            if (aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdImage1 == null)
                            {
                                aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdImage1Property, Guid.NewGuid());
                            }
                            aParametreEnregistreLogoTierStreaming.Id = aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdImage1.Value;
                            break;
                        case TypeLogoTiers.Image2:
                            if (aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdImage2 == null)
                            {
                                aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdImage2Property, Guid.NewGuid());
                            }
                            aParametreEnregistreLogoTierStreaming.Id = aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdImage2.Value;
                            break;
                        case TypeLogoTiers.Image3:
                            if (aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdImage3 == null)
                            {
                                aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdImage3Property, Guid.NewGuid());
                            }
                            aParametreEnregistreLogoTierStreaming.Id = aViewCommandExecutedEventArgs.EntityView.CurrentItem.Images.IdImage3.Value;
                            break;
                        case TypeLogoTiers.None:
                            break;
                    }
                    // IdTiers ties the stored image to the current record, which is why the
                    // commands require a record that is not being added.
                    aParametreEnregistreLogoTierStreaming.IdTiers = aViewCommandExecutedEventArgs.EntityView.CurrentItem.Id;
                    aParametreEnregistreLogoTierStreaming.InStream = aFileStreamReader;
                    // Decoding with BitmapCacheOption.OnLoad reads the stream, so it is rewound to
                    // the start before the upload reads it again.
                    aParametreEnregistreLogoTierStreaming.InStream.Seek(0, SeekOrigin.Begin);
                    ITiersLogoStreamingService aService = ServiceProviderHelper<ITiersLogoStreamingService>.Instance;
                    // The service's response result is merged into the local result, so the single
                    // CheckBusinessResult call reports both decoding and upload problems.
                    ResponseSendFileStream aResponse = aService.EnregistreLogoTiers(aParametreEnregistreLogoTierStreaming);
                    try
                    {
                        aOperationResult.Merge(aResponse.Br);
                    }
                    finally
                    {
                        // Runs in finally, so the streaming service is released even if Merge
                        // throws.
                        ServiceStreamingHelper.LibererServiceStreaming(aService);
                    }
                }
                // Also runs when decoding failed, which is how the ChargementLogoImpossible
                // message reaches the user.
                aViewCommandExecutedEventArgs.EntityView.CheckBusinessResult(aOperationResult);
            }
        }

        /// <summary>
        /// Decodes the stream into a BitmapImage and assigns it to the view property matching the
        /// slot, so the screen shows the new image. It never throws; failures are reported through
        /// the businessResult out parameter, which always starts as a new BusinessResult.
        /// </summary>
        void MiseAJourVisuelImage(Stream imageStream, TypeLogoTiers typeImage, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            try
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // IgnoreColorProfile skips embedded color profiles while decoding. OnLoad decodes
                // the whole image at EndInit, so the bitmap no longer depends on the stream, which
                // can then be rewound and reused for the upload.
                bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                bitmapImage.StreamSource = imageStream;
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                // Only the slot's *View property is set here; the slot Id and the stored data are
                // handled by EnregistrementLogo.
                switch (typeImage)
                {
                    case TypeLogoTiers.Logo:
                        CurrentItem.Images.LogoView = bitmapImage;
                        break;
                    case TypeLogoTiers.VisuelEntreprise:
                        CurrentItem.Images.VisuelEntrepriseView = bitmapImage;
                        break;
                    case TypeLogoTiers.Filigrane:
                        CurrentItem.Images.FiligraneView = bitmapImage;
                        break;
                    case TypeLogoTiers.Image1:
                        CurrentItem.Images.Image1View = bitmapImage;
                        break;
                    case TypeLogoTiers.Image2:
                        CurrentItem.Images.Image2View = bitmapImage;
                        break;
                    case TypeLogoTiers.Image3:
                        CurrentItem.Images.Image3View = bitmapImage;
                        break;
                    case TypeLogoTiers.None:
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception during decoding or assignment becomes an Error violation of kind
                // DonneeIntrouvable. Its message includes the resource name of the image type, so
                // the user sees which slot failed.
                businessResult.Violations.Add(COBusinessErrorKinds.DonneeIntrouvable, BusinessViolationLevel.Error,
                    Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ChargementLogoImpossible",
                        EnumHelper.GetResourceString(typeImage)));
            }
        }

        /// <summary>
        /// CanExecute reads IsAdding and whichever of the six existence flags matches the
        /// parameter, so all seven paths are listed in DependOn.
        /// </summary>
        [DependOn("CurrentItem.IsAdding")]
        [DependOn("CurrentItem.Images.LogoExiste")]
        [DependOn("CurrentItem.Images.VisuelEntrepriseExiste")]
        [DependOn("CurrentItem.Images.FiligraneExiste")]
        [DependOn("CurrentItem.Images.Image1Existe")]
        [DependOn("CurrentItem.Images.Image2Existe")]
        [DependOn("CurrentItem.Images.Image3Existe")]
        public ViewCommand SuppressionImageEntrepriseCommand
        {
            get
            {
                return GetValue(SuppressionImageEntrepriseCommandProperty);
            }
        }

        /// <summary>
        /// Enabled only for an existing record whose slot, named by the parameter, has an image;
        /// None always gives false. When CurrentItem or Images is null, CanExecute is not assigned
        /// here.
        /// </summary>
        static void SuppressionImageEntrepriseCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.Images != null)
            {
                bool isImageExist = false;
                // The command parameter is cast to TypeLogoTiers to choose which existence flag to
                // read.
                switch ((TypeLogoTiers)e.Parameter)
                {
                    case TypeLogoTiers.Logo:
                        isImageExist = e.EntityView.CurrentItem.Images.LogoExiste;
                        break;
                    case TypeLogoTiers.VisuelEntreprise:
                        isImageExist = e.EntityView.CurrentItem.Images.VisuelEntrepriseExiste;
                        break;
                    case TypeLogoTiers.Filigrane:
                        isImageExist = e.EntityView.CurrentItem.Images.FiligraneExiste;
                        break;
                    case TypeLogoTiers.Image1:
                        isImageExist = e.EntityView.CurrentItem.Images.Image1Existe;
                        break;
                    case TypeLogoTiers.Image2:
                        isImageExist = e.EntityView.CurrentItem.Images.Image2Existe;
                        break; ;
                    case TypeLogoTiers.Image3:
                        isImageExist = e.EntityView.CurrentItem.Images.Image3Existe;
                        break;
                    case TypeLogoTiers.None:
                        break;
                }
                e.CanExecute = ((e.EntityView.CurrentItem != null) && (!e.EntityView.CurrentItem.IsAdding)) && isImageExist;
            }
        }

        /// <summary>
        /// Recomputes the same existence test as CanExecute and hands off to SupprimeLogo only when
        /// it holds. For example, a Filigrane parameter with FiligraneExiste false does nothing.
        /// </summary>
        static void SuppressionImageEntrepriseCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            bool isImageExist = false;
            switch ((TypeLogoTiers)e.Parameter)
            {
                case TypeLogoTiers.Logo:
                    isImageExist = e.EntityView.CurrentItem.Images.LogoExiste;
                    break;
                case TypeLogoTiers.VisuelEntreprise:
                    isImageExist = e.EntityView.CurrentItem.Images.VisuelEntrepriseExiste;
                    break;
                case TypeLogoTiers.Filigrane:
                    isImageExist = e.EntityView.CurrentItem.Images.FiligraneExiste;
                    break;
                case TypeLogoTiers.Image1:
                    isImageExist = e.EntityView.CurrentItem.Images.Image1Existe;
                    break;
                case TypeLogoTiers.Image2:
                    isImageExist = e.EntityView.CurrentItem.Images.Image2Existe;
                    break; ;
                case TypeLogoTiers.Image3:
                    isImageExist = e.EntityView.CurrentItem.Images.Image3Existe;
                    break;
                case TypeLogoTiers.None:
                    break;
            }
            // The record must also not be in adding state, matching the condition used by both
            // commands' CanExecute handlers.
            if (((e.EntityView.CurrentItem != null) && (!e.EntityView.CurrentItem.IsAdding)) && isImageExist)
            {
                SupprimeLogo(e);
            }
        }

        #endregion
    }
}
