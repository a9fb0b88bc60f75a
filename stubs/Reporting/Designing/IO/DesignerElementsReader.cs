// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using System.Collections.ObjectModel;
using System.IO;

namespace Lanlavik.Reporting.Designing.IO
{
    /// <summary>
    /// Lecture des éléments d'un fichier descripteur (fichier .ini) : chaque section est une
    /// itération. Un fichier absent ne décrit aucune itération.
    /// </summary>
    public class DesignerElementsReader
    {
        public DesignerElementsReader(string fileName)
        {
            AllIterations = new Collection<IterationDesignInfo>();
            if (File.Exists(fileName))
            {
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string section = line.Trim();
                    if (section.Length > 2 && section.StartsWith("[") && section.EndsWith("]"))
                    {
                        AllIterations.Add(new IterationDesignInfo(section.Substring(1, section.Length - 2).Trim()));
                    }
                }
            }
        }

        public Collection<IterationDesignInfo> AllIterations { get; private set; }
    }
}
