/*
 * Drives a Word instance through COM to open a mail-merge model with its data source, merge it
 * into a new document, print the active document and quit. Construction starts Word hidden, or
 * leaves it null when COM fails, which IsInstalled reports. InternalMerge and InternalEditModel
 * run the base checks and continue only while the BusinessResult reports success. Both go through
 * OpenMergedModel, which records open failures as violations, quits Word and returns null instead
 * of letting COM errors escape. Disposal quits Word only when it is still hidden.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Word;

using WdSaveOptions = Microsoft.Office.Interop.Word.WdSaveOptions;
using System.Runtime.InteropServices;
using System.Threading;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data.Merge
{
    public partial class MergeWord : MergeBase
    {
        /// <summary>
        /// Visibility requested at construction; it is not applied at startup but by FocusWord()
        /// once a document is opened or merged.
        /// </summary>
        bool _visible;
        private Microsoft.Office.Interop.Word._Application _wordApp;
        /// <summary>
        /// Missing.Value is passed by ref for every optional COM argument left unset; valueFalse is
        /// passed by ref to PrintOutOld.
        /// </summary>
        protected object missing = Missing.Value;
        protected object valueTrue = true;
        protected object valueFalse = false;
        #region Constructeurs

        public MergeWord()
        {
            Constructeur(false);
        }

        public MergeWord(bool visible)
        {
            Constructeur(visible);
        }

        /// <summary>
        /// When Word cannot be created, the access or COM exception is swallowed and _wordApp stays
        /// null, so IsInstalled returns false. Otherwise Word is first hidden with an explicit
        /// false, and the requested visibility is only stored; it takes effect at the next
        /// FocusWord() call.
        /// </summary>
        private void Constructeur(bool visible)
        {
            try
            {
                _wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            }
            catch (UnauthorizedAccessException) { }
            catch (COMException) { }
            if (_wordApp != null)
            {
                FocusWord(false);
                _visible = visible;
            }
        }

        #endregion

        #region Propriétés

        protected Microsoft.Office.Interop.Word._Application WordApp
        {
            get { return _wordApp; }
        }

        #endregion
        #region IMerge Members

        public override bool IsInstalled()
        {
            return (_wordApp != null);
        }

        #endregion


        protected override void InternalMerge(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult)
        {
            base.InternalMerge(modelDocumentPath, dataSourceDocumentPath, businessResult);
            if (businessResult.IsSuccess)
            {
                Mailing(modelDocumentPath, dataSourceDocumentPath, businessResult);
            }
        }

        protected override void InternalEditModel(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult)
        {
            base.InternalEditModel(modelDocumentPath, dataSourceDocumentPath, businessResult);
            if (businessResult.IsSuccess)
            {
                OpenMergedModel(modelDocumentPath, dataSourceDocumentPath, businessResult);
            }
        }



        private void FocusWord()
        {
            this.FocusWord(_visible);
        }

        private void FocusWord(bool visible)
        {
            FocusWord(_wordApp, visible);
        }


        /// <summary>
        /// Saves the window state, minimizes, sets Visible and then restores the saved state, so a
        /// window that was maximized is maximized again after the visibility change. Does nothing
        /// when wordApp is null.
        /// </summary>
        public static void FocusWord(Microsoft.Office.Interop.Word._Application wordApp, bool visible)
        {
            if (wordApp != null)
            {
                WdWindowState actualWindowState = wordApp.WindowState;
                wordApp.WindowState = WdWindowState.wdWindowStateMinimize;
                wordApp.Visible = visible;
                wordApp.WindowState = actualWindowState;
            }
        }

        /// <summary>
        /// Returns the opened model with its data source attached, or null after recording a
        /// violation. Argument and missing-file problems throw instead. On a COM failure the Word
        /// instance is also quit without saving.
        /// </summary>
        protected Microsoft.Office.Interop.Word.Document OpenMergedModel(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult)
        {

            #region preconditions
            if (string.IsNullOrEmpty(modelDocumentPath))
                throw new ArgumentException("The argument cannot be null or empty.", "modelDocumentPath");

            if (string.IsNullOrEmpty(dataSourceDocumentPath))
                throw new ArgumentException("The argument cannot be null or empty.", "dataSourceDocumentPath");

            if (!File.Exists(modelDocumentPath) ||
                !File.Exists(dataSourceDocumentPath))
                throw new FileNotFoundException();
            #endregion preconditions


            // oMissing carries the model path as the first (FileName) argument of Documents.Open;
            // every other argument stays Missing.
            object oMissing = modelDocumentPath;
            Microsoft.Office.Interop.Word.Document wordDoc = null;
            FileStream stream = null;

            // The FileStream only probes the model and is closed at once by the finally block on
            // both paths. An IOException, such as a file held open by another program, becomes a
            // FileAlreadyOpen violation and a null return.
            try
            {
                stream = new FileStream(modelDocumentPath, FileMode.Open);
            }
            catch (IOException ex)
            {
                businessResult.Violations.Add(0, BusinessViolationLevel.Error, "Controls.Merge.ErrorMessages.FileAlreadyOpen", ex.Message);
                return null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }

            try
            {
                wordDoc = _wordApp.Documents.Open(ref oMissing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

            }
            catch (COMException e)
            {
                businessResult.Violations.Add(0, BusinessViolationLevel.Error, "Controls.Merge.ErrorMessages.CannotOpenFile", e.ErrorCode, e.Message);
                Quit(WdSaveOptions.wdDoNotSaveChanges);
            }

            // The data source is attached only when no earlier step flagged the result and Word
            // returned a document.
            if (businessResult.IsSuccess && wordDoc != null)
            {
                try
                {
                    wordDoc.MailMerge.OpenDataSource(
                        dataSourceDocumentPath, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing);

                    // Applies the visibility chosen at construction now that the document is
                    // ready.
                    FocusWord();
                    return wordDoc;
                }
                catch (COMException e)
                {
                    businessResult.Violations.Add(0, BusinessViolationLevel.Error, "Controls.Merge.ErrorMessages.CannotOpenDataSource", e.ErrorCode, e.Message);
                    Quit(WdSaveOptions.wdDoNotSaveChanges);
                }

            }
            return null;
        }

        /// <summary>
        /// Fusionne le modèle avec sa source de données dans un nouveau document, montré dans Word ; le modèle
        /// est refermé sans être enregistré.
        /// </summary>
        protected void Mailing(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult)
        {
            Microsoft.Office.Interop.Word.Document modelDocument = OpenMergedModel(modelDocumentPath, dataSourceDocumentPath, businessResult);
            if (modelDocument == null)
            {
                return;
            }

            try
            {
                // The merge output goes to a new document and runs without pausing. The model is
                // then closed without saving, so its state is discarded and the merged document
                // stays open in Word.
                modelDocument.MailMerge.Destination = WdMailMergeDestination.wdSendToNewDocument;
                object pause = false;
                modelDocument.MailMerge.Execute(ref pause);
                object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                modelDocument.Close(ref saveChanges, ref missing, ref missing);
                FocusWord();
            }
            catch (COMException e)
            {
                businessResult.Violations.Add(0, BusinessViolationLevel.Error, "Controls.Merge.ErrorMessages.CannotMerge", e.ErrorCode, e.Message);
                Quit(WdSaveOptions.wdDoNotSaveChanges);
            }
        }

        public override void Quit()
        {
            Quit(WdSaveOptions.wdPromptToSaveChanges);
        }

        /// <summary>
        /// null maps to prompting, true to saving and false to discarding changes, each passed on
        /// to the WdSaveOptions overload.
        /// </summary>
        public override void Quit(bool? saveChanges)
        {
            if (saveChanges == null)
            {
                Quit(WdSaveOptions.wdPromptToSaveChanges);
                return;
            }

            if ((bool)saveChanges)
            {
                Quit(WdSaveOptions.wdSaveChanges);
            }
            else
            {
                Quit(WdSaveOptions.wdDoNotSaveChanges);
            }

        }

        /// <summary>
        /// The save option goes in as the first Quit argument through an object, because these COM
        /// optional parameters are passed by ref.
        /// </summary>
        public void Quit(WdSaveOptions saveOptions)
        {
            object oMissing = saveOptions;
            _wordApp.Quit(ref oMissing, ref missing, ref missing);

        }

        protected override void InternalPrint(string printerName, BusinessResult businessResult)
        {
            // Returns at once when the result already holds a failure.
            if (!businessResult.IsSuccess)
                return;

            // The printer is swapped before the try block and restored in finally, even if
            // printing throws. If setting printerName itself fails, the original printer is left
            // in place.
            string oldPrinter = _wordApp.ActivePrinter;
            _wordApp.ActivePrinter = printerName;

            try
            {
                // Prints the active document with background printing and print-to-file off. It
                // then polls BackgroundPrintingStatus every 250 ms until the value is zero, so the
                // method returns only once Word reports no background print jobs.
                _wordApp.ActiveDocument.PrintOutOld(ref valueFalse, ref valueFalse, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref valueFalse, ref missing, ref missing, ref missing);

                while (_wordApp.BackgroundPrintingStatus > 0)
                    Thread.Sleep(250);
            }
            finally
            {
                _wordApp.ActivePrinter = oldPrinter;
            }
        }


        #region Dispose pattern

        protected override void DisposeUnmanagedResources()
        {
            base.DisposeUnmanagedResources();
            try
            {
                // A hidden Word is quit without saving; a visible one is left running.
                if (_wordApp != null && !_wordApp.Visible)
                {
                    Quit(WdSaveOptions.wdDoNotSaveChanges);
                }
            }
            //pour toutes les versions de Word
            catch (System.InvalidCastException) { }
        }

        #endregion


        public Document ActiveDocument
        {
            get { return _wordApp.ActiveDocument; }
        }
    }
}
