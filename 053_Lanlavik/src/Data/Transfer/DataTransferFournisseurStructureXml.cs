/*
 * Applies XML schema files to a DataSet, one file per concept. The constructor maps each table
 * name to a file named after it with the .xml extension in the work directory. For a mapped
 * concept, AppliquerStructureDataset first removes every column from the existing table of that
 * name and then reads the schema file into the DataSet. Concepts that are not in the map are left
 * unchanged.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Lanlavik.Data.Transfer
{
    public class DataTransferFournisseurStructureXml : IDataTransferFournisseurStructure
    {
        private Dictionary<string, string> _dictionnaryXmlFileName;

        public void AppliquerStructureDataset(DataSet dataSet, string conceptName)
        {
            string xmlFileName;
            if (_dictionnaryXmlFileName.TryGetValue(conceptName, out xmlFileName))
            {
                DataTable table = dataSet.Tables[conceptName];

                if (table != null)
                {
                    while (table.Columns.Count > 0)
                    {
                        DataColumn column = table.Columns[0];
                        table.Columns.Remove(column);
                    }
                }

                if (File.Exists(xmlFileName))
                    dataSet.ReadXmlSchema(xmlFileName);
                else
                    throw new FileNotFoundException(xmlFileName);
            }
        }

        public DataTransferFournisseurStructureXml(List<string> listeNomTable, string workDirectory)
        {
            _dictionnaryXmlFileName = new Dictionary<string, string>();

            const string xmlExtension = ".xml";
            foreach (string item in listeNomTable)
            {
                string nomFichier = Path.Combine(workDirectory, item + xmlExtension);
                // Dictionary.Add throws ArgumentException on a repeated table name, so the names
                // in the list must be unique.
                _dictionnaryXmlFileName.Add(item, nomFichier);
            }
        }
    }
}
