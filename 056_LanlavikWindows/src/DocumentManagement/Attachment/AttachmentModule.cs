/*
 * Manages a list of attachment files: it adds files by copying or moving them through a file
 * dialog or by scanning, renames them on save, and removes added copies on cancel. Assigning
 * AttachmentContext first runs the Changing check, which can refuse the value, then the Changed
 * handler, which stores a clone and calls InitializeContext to load the title, the paths and the
 * starting entities. The Copy, Move and Scan commands turn source/destination FileInfo pairs into
 * AttachmentEntity rows through CreateEntity and append them to CurrentItems. A save from the
 * Manager runs RaiseSaveExecuted, which renames edited files, deletes the originals of moved files
 * and publishes an AttachmentResult through the application-scoped AttachmentNotifier.
 * DisableViewerDisplay is raised around every bulk list change and lowered again in finally
 * blocks.
 */
using Lanlavik.Data;
using static Lanlavik.Data.BusinessErrorKinds;
using Lanlavik.Data.FormatState;
using Lanlavik.Data.Internal;
using Lanlavik.Data.IO;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.DocumentManagement.Scanner;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// Classe modèle de cadre de visualisation, de saisie et de recherche
    /// Designer modules
    /// Les propriétés et actions des modules sont obtenues directement à partir du code ci-dessous
    /// </summary>
    public class AttachmentModule : UIListModule<AttachmentEntity, AttachmentEntityView>
    {
        /// <summary>
        /// Context whose Changing handler can veto a new value and whose Changed handler reloads
        /// the whole module from it.
        /// </summary>
        private static UIContextValueProperty<ListOfEntities<AttachmentEntity>, AttachmentModule, AttachmentContext> AttachmentContextProperty;
        /// <summary>
        /// Defaults to false; it is true only while rows are added, saved or cancelled, and finally
        /// blocks reset it even when an exception is thrown.
        /// </summary>
        private static readonly ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, bool> DisableViewerDisplayProperty;
        private static readonly ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, string> FormTitleProperty;
        /// <summary>
        /// Destination folder, used as the scanner output path, the target folder in the file
        /// dialog and the folder for renamed files.
        /// </summary>
        private static readonly ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, string> OutputPathProperty;
        /// <summary>
        /// Starting folder of the file dialog; a selection from a single folder updates it, and it
        /// is passed on in the AttachmentResult.
        /// </summary>
        private static readonly ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, string> WorkingDirectoryProperty;

        /// <summary>
        /// Copy file command property
        /// </summary>
        public static readonly ViewBase<ListOfEntities<AttachmentEntity>>.ViewCommandProperty<AttachmentModule> CopyFileCommandProperty;
        /// <summary>
        /// Move file command property
        /// </summary>
        public static readonly ViewBase<ListOfEntities<AttachmentEntity>>.ViewCommandProperty<AttachmentModule> MoveFileCommandProperty;
        /// <summary>
        /// Scan command property
        /// </summary>
        public static readonly ViewBase<ListOfEntities<AttachmentEntity>>.ViewCommandProperty<AttachmentModule> ScanCommandProperty;

        /// <summary>
        /// Registers the properties once for the type; the command properties bind to static
        /// handlers that find the module instance in e.EntityView.
        /// </summary>
        static AttachmentModule()
        {
            AttachmentContextProperty = new UIContextValueProperty<ListOfEntities<AttachmentEntity>, AttachmentModule, AttachmentContext>("AttachmentContext");
            DisableViewerDisplayProperty = new ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, bool>("DisableViewerDisplay", false);
            FormTitleProperty = new ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, string>("FormTitle");
            OutputPathProperty = new ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, string>("OutputPath");
            WorkingDirectoryProperty = new ViewBase<ListOfEntities<AttachmentEntity>>.ViewValueProperty<AttachmentModule, string>("WorkingDirectory");
            CopyFileCommandProperty = new ViewBase<ListOfEntities<AttachmentEntity>>.ViewCommandProperty<AttachmentModule>("CopyFileCommand", CopyFileCommandProperty_Executed);
            MoveFileCommandProperty = new ViewBase<ListOfEntities<AttachmentEntity>>.ViewCommandProperty<AttachmentModule>("MoveFileCommand", MoveFileCommandProperty_Executed);
            ScanCommandProperty = new ViewBase<ListOfEntities<AttachmentEntity>>.ViewCommandProperty<AttachmentModule>("ScanCommand", ScanCommandProperty_Executed);
            // Both context handlers are attached only after the property exists, so every later
            // assignment goes through validation and reload.
            AttachmentContextProperty.Changed += AttachmentContextProperty_Changed;
            AttachmentContextProperty.Changing += AttachmentContextProperty_Changing;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal AttachmentModule()
        {
            // The save handler is static and reads the module from e.Parameter, not from the
            // sender.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.LoadFormatState += Manager_LoadFormatState;
        }

        /// <summary>
        /// Context
        /// </summary>
        public AttachmentContext AttachmentContext
        {
            get
            {
                return GetValue(AttachmentContextProperty);
            }
            set
            {
                SetValue(AttachmentContextProperty, value);
            }
        }
        /// <summary>
        /// Disable viewer
        /// </summary>
        public bool DisableViewerDisplay
        {
            get
            {
                return GetValue(DisableViewerDisplayProperty);
            }
            set
            {
                SetValue(DisableViewerDisplayProperty, value);
            }
        }
        /// <summary>
        /// Title
        /// </summary>
        public string FormTitle
        {
            get
            {
                return GetValue(FormTitleProperty);
            }
            set
            {
                SetValue(FormTitleProperty, value);
            }
        }
        /// <summary>
        /// Destination
        /// </summary>
        public string OutputPath
        {
            get
            {
                return GetValue(OutputPathProperty);
            }
            set
            {
                SetValue(OutputPathProperty, value);
            }
        }
        /// <summary>
        /// Source
        /// </summary>
        public string WorkingDirectory
        {
            get
            {
                return GetValue(WorkingDirectoryProperty);
            }
            set
            {
                SetValue(WorkingDirectoryProperty, value);
            }
        }

        /// <summary>
        /// Attachment hosted by this module; null if not assigned; 
        /// </summary>
        internal AttachmentResult AttachmentResult
        {
            // Null until a save succeeds; OnNotifyAttachment then assigns it before the
            // notification is sent.
            get;
            private set;
        }
        #region Actions
        /// <summary>
        /// Copy file
        /// </summary>
        public ViewCommand CopyFileCommand
        {
            get
            {
                return GetValue(CopyFileCommandProperty);
            }
        }
        /// <summary>
        /// Move file
        /// </summary>
        public ViewCommand MoveFileCommand
        {
            get
            {
                return GetValue(MoveFileCommandProperty);
            }
        }
        /// <summary>
        /// Scan
        /// </summary>
        public ViewCommand ScanCommand
        {
            get
            {
                return GetValue(ScanCommandProperty);
            }
        }
        #endregion

        # region EventHandler
        /// <summary>
        /// Copy file event handler
        /// </summary>
        private static void CopyFileCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<AttachmentModule> e)
        {
            // The static command handlers only dispatch to the instance method and mark the
            // command as handled.
            AttachmentModule module = e.EntityView;

            module.CopyFile();
            e.Handled = true;
        }
        /// <summary>
        /// Move file event handler
        /// </summary>
        private static void MoveFileCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<AttachmentModule> e)
        {
            AttachmentModule module = e.EntityView;

            module.MoveFile();
            e.Handled = true;
        }
        /// <summary>
        /// Scan event handler
        /// </summary>
        private static void ScanCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<AttachmentModule> e)
        {
            AttachmentModule module = e.EntityView;

            module.Scan();
            e.Handled = true;
        }
        /// <summary>
        /// AttachmentContext property changed event handler
        /// </summary>
        private static void AttachmentContextProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<AttachmentEntity>, AttachmentModule, AttachmentContext> e)
        {
            // The stored value is the clone, and InitializeContext reads its title, its paths and
            // its file list.
            e.EntityView.AttachmentContext = e.CurrentValue.Clone();
            e.EntityView.InitializeContext();
            e.Handled = true;
        }
        /// <summary>
        /// AttachmentContext property changing event handler
        /// </summary>
        private static void AttachmentContextProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<AttachmentEntity>, AttachmentModule, AttachmentContext> e)
        {
            // While IsRecordable is true, the new context is refused with the OnGoingChanges
            // error.
            if (e.EntityView.IsRecordable)
            {
                e.BusinessResult.AddError(DocumentManagementRef.OnGoingChanges, ResourceTypes.Framework, "DocumentManagement.Attachment.AttachmentForm.OnGoingChangesError");
            }

            // The file names of the new context are checked only when no error has been recorded
            // yet, and any errors that check reports are merged in.
            if (e.BusinessResult.IsSuccess)
            {
                BusinessResult<IEnumerable<FileInfo>> businessResult = FileInfoHelper.GetFileInfo(e.CurrentValue.FileNameList, false);
                e.BusinessResult.Merge(businessResult);
            }
            // Errors are shown on the view, and any error sets CancelValue, which keeps the
            // previous context in place.
            e.EntityView.ThrowBusinessResult(e.BusinessResult);
            e.CancelValue = !e.BusinessResult.IsSuccess;
        }
        /// <summary>
        /// Manager load format state event handler
        /// </summary>
        private void Manager_LoadFormatState(object sender, FormatStateEventArgs e)
        {
            // The handler works only for forms; any other sender throws InvalidCastException.
            if (!(sender is UIFormBase))
            {
                throw new InvalidCastException("sender must implement a UIFormBase");
            }
            UIFormBase form = (UIFormBase)sender;

            // Only for a form shown as a dialog, every UIFormFormatState in the loaded state is
            // forced to Maximized; other kinds of element are left as they are.
            if (form.IsDialogShowing)
            {
                foreach (FormatStateElementBase element in e.MainFormatState.FormatStates)
                {
                    UIFormFormatState screen=element as UIFormFormatState;

                    if (screen != null)
                    {
                        screen.WindowState = UIFormFormatState.WindowStateEnum.Maximized;
                    }
                }
            }
        }
        /// <summary>
        /// Manager save executed event handler
        /// </summary>
        private static void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // e.Parameter must be an AttachmentModule, or the cast throws; e.Success reports
            // whether the whole save succeeded.
            AttachmentModule view = (AttachmentModule)e.Parameter;
            BusinessResult result = view.RaiseSaveExecuted();

            e.Success = result.IsSuccess;
        }
        /// <summary>
        /// Copy file action
        /// </summary>
        private void CopyFile()
        {
            SelectFile(AttachmentMode.Copy);
        }
        /// <summary>
        /// Move file action
        /// </summary>
        private void MoveFile()
        {
            SelectFile(AttachmentMode.Move);
        }
        /// <summary>
        /// Scan action
        /// </summary>
        private void Scan()
        {
            BusinessResult businessResult = new BusinessResult();
            ScannerConfiguration scannerConfiguration = ScannerConfiguration.CloneDefault();

            // An empty or null OutputPath keeps the output path of the default scanner
            // configuration.
            if (!string.IsNullOrEmpty(OutputPath))
            {
                scannerConfiguration.Output.Path = OutputPath;
            }

            BusinessResult<IEnumerable<string>> scanBusinessResult = DocumentManager.Scan(scannerConfiguration);

            businessResult.Merge(scanBusinessResult);
            if (scanBusinessResult.IsSuccess && scanBusinessResult.Value != null)
            {
                // Each scanned file is both source and destination; because the mode is Scan,
                // CreateEntity keeps Scan instead of turning it into Browse, so cancelling deletes
                // the scanned file.
                IDictionary<FileInfo, FileInfo> dict = new Dictionary<FileInfo, FileInfo>();

                foreach (string filename in scanBusinessResult.Value)
                {
                    FileInfo info = new FileInfo(filename);

                    dict.Add(info, info);
                }

                BusinessResult<IList<AttachmentEntity>> attachmentEntitiesBusinessResult = CreateEntity(dict, AttachmentMode.Scan);

                businessResult.Merge(attachmentEntitiesBusinessResult);
                if (attachmentEntitiesBusinessResult.IsSuccess && attachmentEntitiesBusinessResult.Value != null)
                {
                    try
                    {
                        // Rows are appended without moving the current position, then the last row
                        // is selected.
                        DisableViewerDisplay = true;
                        CurrentItems.AddRangeEntityWithoutMove(attachmentEntitiesBusinessResult.Value);
                        CurrentItems.MoveCurrentToLast();
                    }
                    finally
                    {
                        DisableViewerDisplay = false;
                    }
                }
            }

            // Reports the merged errors from the scan and from entity creation.
            CheckBusinessResult(businessResult);
        }
        /// <summary>
        /// Create View entity
        /// </summary>
        private static BusinessResult<AttachmentEntity> CreateEntity(KeyValuePair<FileInfo,FileInfo> keyValuePair, AttachmentMode mode = AttachmentMode.Browse)
        {
            // Key is the source file and Value the destination. Example: a Copy where both point
            // to the same file makes CheckEquals succeed, so the mode becomes Browse, and neither
            // save nor cancel then deletes that file.
            BusinessResult<AttachmentEntity> businessResult = new BusinessResult<AttachmentEntity>();

            FileInfo source = keyValuePair.Key;
            FileInfo dest = keyValuePair.Value;
            BusinessResult checkEqualFileInfoResult = FileInfoHelper.CheckEquals(source, dest);

            // The mode is Scan if the value file was handled else it depends of user's mode openning
            if (checkEqualFileInfoResult.IsSuccess && !object.Equals(mode,AttachmentMode.Scan))
            {
                mode = AttachmentMode.Browse;
            }

            BusinessResult<string> safeFileNameBusinessResult = FileInfoHelper.GetSafeFileName(dest);
            businessResult.Merge(safeFileNameBusinessResult);

            // No entity is built when the safe file name cannot be found; Value stays null and the
            // errors are merged in.
            if (safeFileNameBusinessResult.IsSuccess && safeFileNameBusinessResult.Value!=null)
            {
                businessResult.Value = new AttachmentEntity
                {
                    Extension = dest.Extension,
                    FullName = dest.FullName,
                    Mode = mode,
                    OriginalFullName = source.FullName,
                    OutputPath = dest.DirectoryName,
                    SafeFileName = safeFileNameBusinessResult.Value
                };
            }

            return businessResult;
        }
        /// <summary>
        /// Create View entities
        /// </summary>
        private static BusinessResult<IList<AttachmentEntity>> CreateEntity(IDictionary<FileInfo, FileInfo> dictFileInfo, AttachmentMode mode = AttachmentMode.Browse)
        {
            // All or nothing: a null or empty dictionary gives a null Value, and the first pair
            // that fails or gives no entity discards the whole list. Example: three pairs where
            // the second fails give a null Value carrying the errors of the first two.
            BusinessResult<IList<AttachmentEntity>> businessResult = new BusinessResult<IList<AttachmentEntity>>();

            if (dictFileInfo != null)
            {
                List<AttachmentEntity> viewEntities = null;

                foreach (KeyValuePair<FileInfo, FileInfo> pair in dictFileInfo)
                {
                    BusinessResult<AttachmentEntity> viewEntityBusinessResult = CreateEntity(pair, mode);

                    businessResult.Merge(viewEntityBusinessResult);
                    if (viewEntityBusinessResult.IsSuccess && viewEntityBusinessResult.Value != null)
                    {
                        if (viewEntities == null)
                        {
                            viewEntities = new List<AttachmentEntity>();
                        }
                        viewEntities.Add(viewEntityBusinessResult.Value);
                    }
                    else
                    {
                        viewEntities = null;
                        break;
                    }
                }
                if (businessResult.IsSuccess && (viewEntities != null))
                {
                    businessResult.Value = viewEntities;
                }
            }

            return businessResult;
        }
        /// <summary>
        /// Delete file
        /// </summary>
        private static BusinessResult DeleteFile(IEnumerable<string> fileNameList)
        {
            BusinessResult businessResult = new BusinessResult();
            BusinessResult deleteBusinessResult = FileInfoHelper.Delete(fileNameList);

            // Missing directories and IO errors during deletion are cleared so that they do not
            // fail a save or a cancel; every other delete error is kept.
            if (deleteBusinessResult.HasViolations(IORef.DeleteDirectoryNotFoundError) ||
                deleteBusinessResult.HasViolations(IORef.DeleteIOError))
            {
                deleteBusinessResult.Clear(IORef.DeleteDirectoryNotFoundError);
                deleteBusinessResult.Clear(IORef.DeleteIOError);
            }

            businessResult.Merge(deleteBusinessResult);

            return businessResult;
        }
        /// <summary>
        /// Initialize context
        /// </summary>
        internal void InitializeContext()
        {
            BusinessResult businessResult = new BusinessResult();

            // Form
            if (businessResult.IsSuccess)
            {
                // The title defaults to the resource string and is replaced by the context title
                // when that is not empty.
                FormTitle = FrameworkResources.Instance.GetString("DocumentManagement.Attachment.AttachmentForm.FormTitle");
                if (!string.IsNullOrEmpty(AttachmentContext.FormTitle))
                {
                    FormTitle = AttachmentContext.FormTitle;
                }
                OutputPath = AttachmentContext.OutputPath;
                WorkingDirectory = AttachmentContext.WorkingDirectory;
            }

            // File
            if (businessResult.IsSuccess)
            {
                BusinessResult<IEnumerable<FileInfo>> fileInfosBusinessResult = FileInfoHelper.GetFileInfo(AttachmentContext.FileNameList, false);
                businessResult.Merge(fileInfosBusinessResult);
                // Entities are built whenever GetFileInfo returns a sequence, even if it also
                // reported errors for some names.
                if (fileInfosBusinessResult.Value != null)
                {
                    // Zipping the sequence with itself pairs each FileInfo with itself, so
                    // CreateEntity turns every existing file into a Browse row that save and
                    // cancel never delete.
                    IDictionary<FileInfo, FileInfo> dictFileInfo = fileInfosBusinessResult.Value.Zip(fileInfosBusinessResult.Value, (source, dest) => new { source, dest }).ToDictionary(dict => dict.source, dict => dict.dest);
                    BusinessResult<IList<AttachmentEntity>> entitiesBusinessResult = CreateEntity(dictFileInfo);

                    businessResult.Merge(entitiesBusinessResult);
                    if (entitiesBusinessResult.IsSuccess && entitiesBusinessResult.Value != null)
                    {
                        // The loaded entities become the current set, and the first row is
                        // selected.
                        CurrentEntities.LoadFrom(entitiesBusinessResult.Value);
                        CurrentItems.MoveCurrentToFirst();
                    }
                }
            }

            CheckBusinessResult(businessResult);
        }
        /// <summary>
        /// Save handler
        /// </summary>
        private BusinessResult RaiseSaveExecuted()
        {
            // The steps run in order: rename edited rows, delete moved originals, then notify.
            // Each later step runs only if every earlier one succeeded, and the first failed
            // rename stops the loop.
            BusinessResult businessResult = new BusinessResult();

            try
            {
                DisableViewerDisplay = true;
                List<string> list = new List<string>();
                Dictionary<string,string> modifiedItems = new Dictionary<string, string>();
                List<string> deletedItems = new List<string>();

                foreach (AttachmentEntityView attachmentEntityView in CurrentItems)
                {
                    BusinessResult<string> renameBusinessResult = null;

                    if (attachmentEntityView.IsAdded || attachmentEntityView.IsModified)
                    {
                        // RenameFile changes a deep copy; the copy's values go back to the view
                        // row only when a new path was returned.
                        AttachmentEntity attachmentEntity = attachmentEntityView.UpdatingEntity.DeepCopy();

                        // Modification du nom de fichier
                        renameBusinessResult = RenameFile(attachmentEntity);
                        businessResult.Merge(renameBusinessResult);
                        if (!businessResult.IsSuccess)
                        {
                            break;
                        }
                        if (!string.IsNullOrEmpty(renameBusinessResult.Value))
                        {
                            attachmentEntityView.SetValues(attachmentEntity, true);
                            attachmentEntityView.EndEdit();
                        }
                    }
                    // added
                    if (attachmentEntityView.IsAdded)
                    {
                        // Only added Move rows queue their original file for deletion; an unknown
                        // mode throws InvalidEnumArgumentException after DisableViewerDisplay has
                        // been reset.
                        switch (attachmentEntityView.Mode)
                        {
                            // Delete source file
                            case AttachmentMode.Move:
                                deletedItems.Add(attachmentEntityView.OriginalFullName);
                                break;
                            // Nothing to do
                            case AttachmentMode.Browse:
                            case AttachmentMode.Copy:
                            case AttachmentMode.Scan:
                                break;
                            default:
                                throw new InvalidEnumArgumentException("Mode", (int)attachmentEntityView.Mode, typeof(AttachmentMode));
                        }
                    }
                    else if (attachmentEntityView.IsModified)
                    {
                        // Renaming occured
                        if ((renameBusinessResult != null) && renameBusinessResult.IsSuccess && (renameBusinessResult.Value != null))
                        {
                            // Keep Original FullName, New FullName
                            modifiedItems.Add(attachmentEntityView.OriginalFullName, renameBusinessResult.Value);
                        }
                    }
                    // Gathers every row's FullName once, compared case-sensitively, as the saved
                    // list.
                    if (!list.Contains(attachmentEntityView.FullName))
                    {
                        list.Add(attachmentEntityView.FullName);
                    }
                }

                // Originals of moved files are deleted only after every rename has succeeded, so a
                // failed rename leaves them on disk.
                if (businessResult.IsSuccess)
                {
                    // Deletion du fichier source
                    BusinessResult deleteBusinessResult = DeleteFile(deletedItems);

                    businessResult.Merge(deleteBusinessResult);
                }

                // Listeners are notified only when the renames and the deletions both succeeded.
                if (businessResult.IsSuccess)
                {
                    // Notification
                    OnNotifyAttachment(modifiedItems, list);
                }
            }
            finally
            {
                DisableViewerDisplay = false;
            }
            // Errors are reported after the finally block, and the result goes back to
            // Manager_SaveExecuted.
            CheckBusinessResult(businessResult);

            return businessResult;
        }
        /// <summary>
        /// Attachment notification
        /// </summary>
        private void OnNotifyAttachment(IDictionary<string, string> modifiedItems, IList<string> savedItems)
        {
            // The result holds the renamed pairs (original path to new path), the saved names and
            // WorkingDirectory; it goes to the notifier instance resolved from its
            // application-scoped description.
            AttachmentResult = new AttachmentResult(modifiedItems, savedItems, WorkingDirectory);

            AttachmentEventArgs attachmentEventArgs = new AttachmentEventArgs(AttachmentResult);

            InstanceFor<AttachmentNotifier>(AttachmentNotifier.AutoDescription).Notify(attachmentEventArgs);
        }
        /// <summary>
        /// RenameFile
        /// </summary>
        private BusinessResult<string> RenameFile(AttachmentEntity entity)
        {
            // A file is renamed only when OriginalSafeFileName is set and differs from
            // SafeFileName, ignoring case. Example: Invoice to invoice is no rename, while Invoice
            // to Invoice2 with Extension .pdf moves the file to OutputPath\Invoice2.pdf. A null
            // Value means no rename took place.
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            BusinessResult<string> businessResult = new BusinessResult<string>();

            // Check if the file has been renamed
            if ((entity.OriginalSafeFileName != null)
                && (string.Compare(entity.OriginalSafeFileName, entity.SafeFileName, StringComparison.OrdinalIgnoreCase) != 0))
            {
                string destFileName = null;

                try
                {
                    string fileName = entity.SafeFileName + entity.Extension;
                    // Path.Combine throws when OutputPath is null or has invalid characters; these
                    // exceptions become errors in the result instead of escaping.
                    destFileName = Path.Combine(OutputPath, fileName);
                }
                catch (ArgumentNullException ex)
                {
                    // Code should normally not throw ArgumentNullException
                    businessResult.AddError(IORef.ArgumentNullError, ex.Message);
                }
                catch (ArgumentException ex)
                {
                    // Code should normally not throw ArgumentException
                    businessResult.AddError(IORef.ArgumentError, ex.Message);
                }

                if (businessResult.IsSuccess && !string.IsNullOrEmpty(destFileName))
                {
                    // The file is moved to the safe file name
                    BusinessResult<FileInfo> result = FileInfoHelper.Move(entity.FullName, destFileName);

                    businessResult.Merge(result);
                    if (result.IsSuccess && result.Value != null)
                    {
                        FileInfo outputFileInfo = result.Value;
                        BusinessResult<string> safeFileNameBusinessResult = FileInfoHelper.GetSafeFileName(outputFileInfo);

                        businessResult.Merge(safeFileNameBusinessResult);
                        if (safeFileNameBusinessResult.IsSuccess && safeFileNameBusinessResult.Value!=null)
                        {
                            entity.SafeFileName = safeFileNameBusinessResult.Value;
                            entity.FullName = outputFileInfo.FullName;
                            entity.OriginalSafeFileName = null;
                            businessResult.Value = outputFileInfo.FullName;
                        }
                    }
                    // A failure occured
                    if (!businessResult.IsSuccess)
                    {
                        // Then restore original safe file name and cancel changes
                        entity.SafeFileName = entity.OriginalSafeFileName;
                        // Clearing the original name after restoring it means a later save does
                        // not try the same rename again.
                        entity.OriginalSafeFileName = null;
                    }
                    // Not like a failure
                    if (businessResult.HasViolations(IORef.RenameCanceled))
                    {
                        // This runs after the restore, so a rename the user cancelled still
                        // returns the entity to its old name, yet no longer counts as an error;
                        // Value stays null.
                        businessResult.Clear(IORef.RenameCanceled);
                    }
                }
            }

            return businessResult;
        }
        /// <summary>
        /// Select file
        /// </summary>
        private void SelectFile(AttachmentMode mode)
        {
            BusinessResult businessResult = new BusinessResult();
            // Returns a dictionary keyed by each selected source file, with the destination file
            // as its value; the Copy or Move mode is kept unless both are the same file.
            BusinessResult<IDictionary<FileInfo, FileInfo>> selectFileBusinessResult = FileDialog.SelectAndCopyFile(OutputPath, WorkingDirectory, true, "IO.FileDialog.SelectFileTitle", null);

            businessResult.Merge(selectFileBusinessResult);
            if (selectFileBusinessResult.Value != null)
            {
                BusinessResult<IList<AttachmentEntity>> entityBusinessResult = CreateEntity(selectFileBusinessResult.Value, mode);

                businessResult.Merge(entityBusinessResult);
                if (entityBusinessResult.IsSuccess && entityBusinessResult.Value != null)
                {
                    try
                    {
                        DisableViewerDisplay = true;
                        CurrentItems.AddRangeEntityWithoutMove(entityBusinessResult.Value);
                        CurrentItems.MoveCurrentToLast();
                    }
                    finally
                    {
                        DisableViewerDisplay = false;
                    }
                    // Source folders are grouped without regard to case. Example: C:\Docs\a.pdf
                    // and c:\docs\b.pdf give one key, C:\DOCS, which becomes WorkingDirectory;
                    // files from two folders leave it unchanged.
                    List<string> keys = selectFileBusinessResult.Value.Keys.GroupBy(fileInfo => fileInfo.DirectoryName.ToUpperInvariant()).Select(g => g.Key).ToList();

                    switch (keys.Count)
                    {
                        case 0:
                            break;
                        case 1:
                            WorkingDirectory = keys.Single();
                            break;
                        default:
                            break;
                    }
                }
            }
            CheckBusinessResult(businessResult);
        }
        /// <summary>
        /// Cancel edit implementation
        /// </summary>
        protected override void CancelEditInternal()
        {
            // Deleted copies cannot be restored: a failed deletion reports errors and skips
            // base.CancelEditInternal, so the edits stay pending.
            BusinessResult businessResult = new BusinessResult();

            try
            {
                DisableViewerDisplay = true;
                List<string> deletedItems = new List<string>();

                // Cancel deletes the destination copy of added Move, Copy and Scan rows. The originals
                // of moved files stay, since they are deleted only on save. Browse files are never
                // touched.
                foreach (AttachmentEntityView attachmentEntityView in CurrentItems)
                {
                    switch (attachmentEntityView.Mode)
                    {
                        // Nothing to do
                        case AttachmentMode.Browse:
                            break;
                        // Delete destination file
                        case AttachmentMode.Move:
                        case AttachmentMode.Copy:
                        case AttachmentMode.Scan:
                            if (attachmentEntityView.IsAdded)
                            {
                                deletedItems.Add(attachmentEntityView.FullName);
                            }
                            break;
                        default:
                            // An unknown mode throws before any file is deleted; the finally block
                            // still resets DisableViewerDisplay.
                            throw new InvalidEnumArgumentException("mode", (int)attachmentEntityView.Mode, typeof(AttachmentMode));
                    }
                }

                if (businessResult.IsSuccess)
                {
                    BusinessResult deleteBusinessResult = DeleteFile(deletedItems);

                    businessResult.Merge(deleteBusinessResult);
                }
            }
            finally
            {
                DisableViewerDisplay = false;
            }
            CheckBusinessResult(businessResult);
            if (businessResult.IsSuccess)
            {
                base.CancelEditInternal();
            }
        }
        #endregion

    }
}
