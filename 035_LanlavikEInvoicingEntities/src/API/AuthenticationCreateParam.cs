using System;

namespace Lanlavik.EInvoicing.Entities.API
{
    /// <summary>Informations pour crée un dossier dans Cecurity/ToolsLog</summary>
    public class AuthenticationCreateParam
    {
        /// <summary>Code client associé dans AIL </summary>
        public String Isagr { get; set; } = string.Empty;

        /// <summary> Code du dossier comptable </summary>
        public string FolderCode { get; set; } = string.Empty;

        /// <summary>Indique se la clé va servir au connecteur comptable ou Isagestor</summary>
        public string ApplicationScope { get; set; } = string.Empty;
    }
}
