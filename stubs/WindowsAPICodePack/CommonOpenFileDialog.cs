// Stand-in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Dialogs), a Windows shell
// library that no package registry serves: the open-file/folder dialog with the members the code uses,
// shown through the Windows Forms dialogs of the framework (FolderBrowserDialog for a folder,
// OpenFileDialog for files).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public abstract class CommonFileDialog
    {
        private readonly List<string> _fileNames = new List<string>();

        /// <summary>Vrai sur les versions de Windows qui ont les boîtes de dialogue communes (Vista et suivantes).</summary>
        public static bool IsPlatformSupported
        {
            get
            {
                var os = System.Environment.OSVersion;
                return os.Platform == System.PlatformID.Win32NT && os.Version.Major >= 6;
            }
        }

        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        public bool EnsurePathExists { get; set; }

        /// <summary>Premier élément choisi.</summary>
        public string FileName
        {
            get { return _fileNames.FirstOrDefault(); }
        }

        public IEnumerable<string> FileNames
        {
            get { return _fileNames; }
        }

        public CommonFileDialogResult ShowDialog()
        {
            _fileNames.Clear();
            IEnumerable<string> chosen = Show();
            if (chosen == null)
                return CommonFileDialogResult.Cancel;
            _fileNames.AddRange(chosen);
            return CommonFileDialogResult.Ok;
        }

        /// <summary>Affiche la boîte de dialogue ; rend les chemins choisis, ou null si l'utilisateur annule.</summary>
        protected abstract IEnumerable<string> Show();
    }

    public class CommonOpenFileDialog : CommonFileDialog
    {
        public bool IsFolderPicker { get; set; }

        public bool Multiselect { get; set; }

        protected override IEnumerable<string> Show()
        {
            if (IsFolderPicker)
            {
                using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = InitialDirectory ?? string.Empty, ShowNewFolderButton = !EnsurePathExists })
                {
                    return dialog.ShowDialog() == DialogResult.OK ? new[] { dialog.SelectedPath } : null;
                }
            }
            using (var dialog = new OpenFileDialog { Title = Title, InitialDirectory = InitialDirectory, Multiselect = Multiselect, CheckPathExists = EnsurePathExists, CheckFileExists = EnsurePathExists })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileNames : null;
            }
        }
    }
}
