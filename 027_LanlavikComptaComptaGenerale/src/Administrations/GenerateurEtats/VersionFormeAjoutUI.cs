/*
 * Holds a version-number string alongside a VersionForme, with no link enforced between them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class VersionFormeAjoutUI
    {
        public string NoVersionModele { get; set; }
        public VersionForme VersionAjoutee { get; set; }
    }
}
