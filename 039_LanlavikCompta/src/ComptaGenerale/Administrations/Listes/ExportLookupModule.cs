using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.Common;
using System.Collections.Generic;
using System.Linq;
using Ini = Lanlavik.IO.IniDocument;
using System.IO;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
  /// <summary>
  /// Fournit un accès aux sections des exports CoInVini
  /// </summary>
  public class ExportLookupModule : UICustomLookupModule<ExportLookupModule, ExportIni, string>
  {
    #region Properties

    /// <summary>
    /// Cached once per process, so changes to coInVini.lst are only seen after a restart.
    /// </summary>
    private static List<ExportIni> _coInViniSections { get; set; }

    public static List<ExportIni> CoInViniSections
    {
      get
      {
        // This check is not synchronised, so concurrent first reads may each build the list.
        if (_coInViniSections == null)
        {
          const string fileName = "coInVini.lst";

          // The file is copied to the temp folder as UTF-8 before parsing, so accented section
          // names survive the INI reader.
          string tempLocation = System.IO.Path.GetTempPath() + fileName;

          using (StreamWriter streamWriter = new StreamWriter(File.Create(tempLocation), Encoding.UTF8))
          {
            streamWriter.Write(
            ReadFileAsUtf8(ApplicationHelper.ProgramPath + "\\" + fileName)
            );
          }

          _coInViniSections = new List<ExportIni>();

          var ini = new Ini(tempLocation);

          if (ini != null)
          {
            // Only section names are kept, in the order the INI document lists them; keys inside
            // sections are ignored.
            foreach (System.Collections.DictionaryEntry entry in ini.Sections)
            {
              _coInViniSections.Add(new ExportIni()
              {
                Code = entry.Key.ToString()
              });
            }
          }
          // The temp copy is not deleted if parsing throws.
          File.Delete(tempLocation);
        }
        return _coInViniSections;
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Conversion des caractères spéciaux dans le fichier coInVini.lst
    /// </summary>
    /// <param name="fileName">Chemin du fichier coInVini.lst</param>
    /// <returns>Le contenu du fichier avec les bons caractères</returns>
    public static string ReadFileAsUtf8(string fileName)
    {
      // Reads with the ANSI code page unless the file has a byte order mark; CurrentEncoding is
      // only valid after reading, which is why it is captured after ReadToEnd.
      Encoding encoding = Encoding.Default;

      string text = string.Empty;

      using (StreamReader fileStream = new StreamReader(fileName, Encoding.Default))
      {
        text = fileStream.ReadToEnd();

        encoding = fileStream.CurrentEncoding;
      }
      if (encoding == Encoding.UTF8)
      {
        return text;
      }
      // The text is already decoded at this point, so converting its bytes to UTF-8 and back
      // yields the same string.
      byte[] bytes = encoding.GetBytes(text);
      byte[] convertedBytes = Encoding.Convert(encoding, Encoding.UTF8, bytes);
      return Encoding.UTF8.GetString(convertedBytes);
    }
    #endregion

    #region Overrides Methods

    /// <summary>
    /// Convertit une clef en entité
    /// </summary>
    /// <param name="key">Clef de l'entité</param>
    /// <returns>L'entité</returns>
    protected override ExportIni KeyToEntity(string key)
    {
      // Matching ignores case using the current culture; a key that matches no section gives null.
      return CoInViniSections.FirstOrDefault(a => string.Equals(a.Code.ToLower(System.Globalization.CultureInfo.CurrentCulture), key.ToLower(System.Globalization.CultureInfo.CurrentCulture)));
    }

    /// <summary>
    /// Obtient la clef pour une entité
    /// </summary>
    /// <param name="entity">Entité dont nous voulons obtenir la clef</param>
    /// <returns>Clef de l'entité</returns>
    protected override string EntityToKey(ExportIni entity)
    {
      return entity.Code;
    }

    /// <summary>
    /// Détermine la vue pour un texte de lookup
    /// </summary>
    /// <param name="text">Texte du lookup</param>
    /// <returns>Entité représentant le texte</returns>
    protected override EntityViewBase<ExportIni> TextToView(string text)
    {
      return base.TextToView(text);
    }

    /// <summary>
    /// Converti une vue en texte
    /// </summary>
    /// <param name="view">Vue a convertir</param>
    /// <returns></returns>
    protected override string ViewToText(EntityViewBase<ExportIni> view)
    {
      if (view.Entity != null)
        return view.Entity.Code;
      // A view without an entity shows as an empty text.
      return "";
    }

    /// <summary>
    /// Charge les sections du lookup
    /// </summary>
    /// <returns>Liste des sections</returns>
    protected override IEnumerable<ExportIni> LoadEntities()
    {
      return CoInViniSections;
    }

    /// <summary>
    /// Converti la clef d'une enité en entité
    /// </summary>
    /// <param name="text">Clef de l'entité</param>
    /// <returns>Entité converti à partir de la clef</returns>
    protected override ExportIni UnknownValueToNewEntity(string text)
    {
      //On considère que la section existe si le text = au nom d'une section du fichier
      return CoInViniSections.FirstOrDefault(a => string.Equals(a.Code.ToLower(System.Globalization.CultureInfo.CurrentCulture), text.ToLower(System.Globalization.CultureInfo.CurrentCulture)));
    }
    #endregion
  }
}
