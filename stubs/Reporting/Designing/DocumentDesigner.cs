// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using System;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Reporting.Designing.Behaviors;

namespace Lanlavik.Reporting.Designing
{
    /// <summary>
    /// Conception d'un modèle d'état dans le concepteur, avec le descripteur qui répond à ses
    /// demandes. Le concepteur n'est pas présent ici : chaque conception demandée échoue avec une
    /// erreur.
    /// </summary>
    public class DocumentDesigner : IDisposable
    {
        private const string CONCEPTEURABSENT = "Le concepteur d'états n'est pas installé sur ce poste.";

        public DocumentDesigner(DesignerDescriptionRequestByEvent descriptionBehavior)
        {
            if (descriptionBehavior == null)
            {
                throw new ArgumentNullException("descriptionBehavior");
            }
            DescriptionBehavior = descriptionBehavior;
            DesignerSettings = new DesignerSettings();
        }

        public DesignerDescriptionRequestByEvent DescriptionBehavior { get; private set; }

        public DesignerSettings DesignerSettings { get; private set; }

        /// <summary>
        /// Ouvre le modèle (fichier) dans le concepteur sous le titre donné.
        /// </summary>
        public BusinessResult Design(string fileName, string title)
        {
            BusinessResult result = new BusinessResult();
            if (!File.Exists(fileName))
            {
                result.AddError(BusinessErrorKinds.Common, string.Format(System.Globalization.CultureInfo.CurrentCulture, "Le modèle d'état '{0}' est introuvable.", fileName));
                return result;
            }
            result.AddError(BusinessErrorKinds.Common, CONCEPTEURABSENT);
            return result;
        }

        public void Dispose()
        {
            DescriptionBehavior = null;
        }
    }
}
