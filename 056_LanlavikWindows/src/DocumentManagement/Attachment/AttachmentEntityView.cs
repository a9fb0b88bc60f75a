/*
 * Exposes an attachment entity as a property-backed view whose values are read and written through
 * static property descriptors. The static constructor attaches handlers to those descriptors, so
 * the handlers apply to every instance. When an added attachment that is not in Browse mode is
 * deleted, its file on disk is also removed. SafeFileName is validated so it cannot be blank, and
 * its first prior value is kept in OriginalSafeFileName until the name returns to that value.
 */
using System;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.IO;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// <see cref="INotifyPropertyChanged"/> view for the <see cref="AttachmentEntity"/> entity.
    /// </summary>
    public class AttachmentEntityView : EntityViewBase<AttachmentEntity>
    {
        /// <summary>
        /// Runs once per type before first use, so each handler below is attached a single time and
        /// shared by all views.
        /// </summary>
        static AttachmentEntityView()
        {
            AttachmentEntityViewInstance.PreviewDelete += (s, e) =>
            {
                // The view being deleted comes from the event arguments, because the lambda is
                // static and has no instance of its own.
                AttachmentEntityView view = e.EntityView;
                // A fresh result is used when no file is deleted, so the branch below decides
                // whether a file-deletion result replaces it.
                BusinessResult businessResult = new BusinessResult();
                // Only views that are added and not in Browse mode delete the file at FullName;
                // any other view keeps the fresh result from the line above.
                if (view.IsAdded && !Equals(view.Mode, AttachmentMode.Browse))
                {
                    AttachmentModule module = (AttachmentModule)view.Module;
                    // Viewer display on the owning module is switched off while the file is
                    // deleted, and the finally block switches it back on even if Delete throws.
                    module.DisableViewerDisplay = true;
                    try
                    {
                        //----------------
                        // Delete the file
                        //----------------
                        businessResult = FileInfoHelper.Delete(view.FullName);
                    }
                    finally
                    {
                        module.DisableViewerDisplay = false;
                    }
                }

                // Any violations from the deletion are shown to the user, and Handled becomes true
                // only when the result reports failure.
                UIBusinessResultHelper.ShowViolations(businessResult);
                e.Handled = !businessResult.IsSuccess;
            };

            // After SafeFileName changes, the value it held before the first change is remembered,
            // and that record is cleared once the name returns to it.
            SafeFileNameProperty.Changed += (s, e) =>
            {
                AttachmentEntityView view = e.EntityView;
                // A null, empty or whitespace-only OriginalSafeFileName counts as not yet
                // recorded; for example, "a.txt" renamed to "b.txt" stores "a.txt".
                if (string.IsNullOrWhiteSpace(view.OriginalSafeFileName))
                {
                    view.OriginalSafeFileName = e.OldValue;
                }
                else
                {
                    // The comparison ignores case, so renaming "b.txt" to "A.TXT" after the
                    // example above matches "a.txt" and sets OriginalSafeFileName back to null.
                    if (string.Compare(view.OriginalSafeFileName, e.CurrentValue, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        view.OriginalSafeFileName = null;
                    }
                }
            };

            // A proposed SafeFileName that is null, empty or only whitespace adds a
            // SafeFileNameEmpty error to the change's business result.
            SafeFileNameProperty.Changing += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(e.ProposedValue))
                {
                    e.BusinessResult.AddError(BusinessErrorKinds.IORef.SafeFileNameEmpty, Lanlavik.Data.Internal.ResourceTypes.Framework, "IO.FileInfoHelper.SafeFileNameEmpty");
                }
            };
        }

        /// <summary>
        /// The instance for this view.
        /// </summary>
        public static readonly EntityInstanceProperty<AttachmentEntityView> AttachmentEntityViewInstance = new EntityInstanceProperty<AttachmentEntityView>();

        /// <summary>
        /// The <see cref="Extension"/> property.
        /// </summary>
        public static readonly EntityValueProperty<AttachmentEntityView, string> ExtensionProperty = new EntityValueProperty<AttachmentEntityView, string>("Extension");

        /// <summary>
        /// The <see cref="FullName"/> property.
        /// </summary>
        public static readonly EntityValueProperty<AttachmentEntityView, string> FullNameProperty = new EntityValueProperty<AttachmentEntityView, string>("FullName");

        /// <summary>
        /// The <see cref="Mode"/> property.
        /// </summary>
        public static readonly EntityValueProperty<AttachmentEntityView, AttachmentMode> ModeProperty = new EntityValueProperty<AttachmentEntityView, AttachmentMode>("Mode");

        /// <summary>
        /// The <see cref="OriginalFullName"/> property.
        /// </summary>
        public static readonly EntityValueProperty<AttachmentEntityView, string> OriginalFullNameProperty = new EntityValueProperty<AttachmentEntityView, string>("OriginalFullName");

        /// <summary>
        /// The <see cref="OriginalSafeFileName"/> property.
        /// </summary>
        public static readonly EntityValueProperty<AttachmentEntityView, string> OriginalSafeFileNameProperty = new EntityValueProperty<AttachmentEntityView, string>("OriginalSafeFileName");

        /// <summary>
        /// The <see cref="OutputPath"/> property.
        /// </summary>
        public static readonly EntityValueProperty<AttachmentEntityView, string> OutputPathProperty = new EntityValueProperty<AttachmentEntityView, string>("OutputPath");

        /// <summary>
        /// The <see cref="SafeFileName"/> property.
        /// </summary>
        public static readonly EntityValueProperty<AttachmentEntityView, string> SafeFileNameProperty = new EntityValueProperty<AttachmentEntityView, string>("SafeFileName")
        {
            FilterChar = FileInfoHelper.InvalidFileNameChars,
            FilterCharMode = FilterCharMode.Unauthorized
        };

        /// <summary>
        /// Gets or sets the <see cref="AttachmentEntity.Extension" /> property.
        /// </summary>
        public string Extension
        {
            get { return GetValue<string>(ExtensionProperty); }
            set { SetValue(ExtensionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="AttachmentEntity.FullName" /> property.
        /// </summary>
        public string FullName
        {
            get { return GetValue<string>(FullNameProperty); }
            // This is the path that the PreviewDelete handler passes to FileInfoHelper.Delete.
            set { SetValue(FullNameProperty, value); }
        }

        /// <summary>
        /// Gets the <see cref="AttachmentEntity.Mode" /> property.
        /// </summary>
        public AttachmentMode Mode
        {
            get { return GetValue<AttachmentMode>(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// Gets the <see cref="AttachmentEntity.OriginalFullName" /> property.
        /// </summary>
        public string OriginalFullName
        {
            get { return GetValue<string>(OriginalFullNameProperty); }
            set { SetValue(OriginalFullNameProperty, value); }
        }

        /// <summary>
        /// Gets the <see cref="AttachmentEntity.OriginalSafeFileName" /> property.
        /// </summary>
        public string OriginalSafeFileName
        {
            get { return GetValue<string>(OriginalSafeFileNameProperty); }
            // The SafeFileName Changed handler writes this value; it is null when the name was
            // never changed or has been changed back.
            set { SetValue(OriginalSafeFileNameProperty, value); }
        }

        /// <summary>
        /// Gets the <see cref="AttachmentEntity.OutputPath" /> property.
        /// </summary>
        public string OutputPath
        {
            get { return GetValue<string>(OutputPathProperty); }
            set { SetValue(OutputPathProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="AttachmentEntity.SafeFileName" /> property.
        /// </summary>
		public string SafeFileName
        {
            // Values set here go through the Changing check and the Changed tracking in the static
            // constructor; the descriptor also filters characters listed in
            // FileInfoHelper.InvalidFileNameChars.
            get { return GetValue<string>(SafeFileNameProperty); }
            set { SetValue(SafeFileNameProperty, value); }
        }

        /// <inheritdoc cref="EntityViewBase.DeleteRequestMessage"/>
        public override string DeleteRequestMessage
        {
            // The confirmation text is read from framework resources on every get, so no copy is
            // kept in the view.
            get { return FrameworkResources.Instance.GetString("DocumentManagement.Attachment.AttachmentForm.DeleteRequestMessage"); }
        }
    }
}
