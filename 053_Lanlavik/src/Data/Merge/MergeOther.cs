using System.Diagnostics;
using System.IO;
using System.Text;

namespace Lanlavik.Data.Merge
{
    /// <summary>
    /// Classe utilisé pour publipostage avec un logiciel tier
    /// </summary>
    public class MergeOther : MergeBase
    {
        private string _executablePath;

        public MergeOther(string executablePath)
        {
            _executablePath = executablePath;
        }

        /// <summary>
        /// Vérifie si le logiciel tier est installé sur la machine
        /// </summary>
        /// <returns>Etat du logiciel tier</returns>
        public override bool IsInstalled()
        {
            if (!File.Exists(_executablePath))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Procède à la fusion des documents avec un logiciel tier
        /// </summary>
        /// <param name="modelDocumentPath">le fichier qui constitue notre fichier document modèle</param>
        /// <param name="dataSourceDocumentPath">le fichier qui constitue notre source de données</param>
        /// <param name="businessResult">Erreur à remonter à l'utilisateur et Etat du traitement</param>
        protected override void InternalMerge(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult)
        {
            base.InternalMerge(modelDocumentPath, dataSourceDocumentPath, businessResult);

            if (!businessResult.IsSuccess)
            {
                // Si une erreur est survenue on sort tout
                return;
            }

            ExecuteSoftware(modelDocumentPath, dataSourceDocumentPath);
        }


        protected override void InternalEditModel(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult)
        {
            base.InternalEditModel(modelDocumentPath, dataSourceDocumentPath, businessResult);

            if (!businessResult.IsSuccess)
            {
                // Si une erreur est survenue on sort tout
                return;
            }

            ExecuteSoftware(modelDocumentPath, dataSourceDocumentPath);
        }

        private void ExecuteSoftware(string modelDocumentPath, string dataSourceDocumentPath)
        {
            using (System.Diagnostics.Process monProcess = new System.Diagnostics.Process())
            {
                monProcess.StartInfo.FileName = _executablePath;
                StringBuilder arguments = new StringBuilder();
                arguments.Append("\"");
                arguments.Append(modelDocumentPath);
                arguments.Append("\" \"");
                arguments.Append(dataSourceDocumentPath);
                arguments.Append("\"");
                monProcess.StartInfo.Arguments = arguments.ToString();
                monProcess.StartInfo.UseShellExecute = false;
                monProcess.StartInfo.RedirectStandardOutput = true;
                monProcess.StartInfo.WorkingDirectory = Path.GetDirectoryName(_executablePath);
                monProcess.Start();
            }
        }
    }
}
