using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RecalculEcheancierEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Modèle de données et de présentation du recalcul de l'échéancier des emprunts
    /// </summary>
    public class RecalculEcheancierEmpruntModule : UIItemModule<RecalculEcheancierSaisieVisuel, RecalculEcheancierSaisieVisuelView>
    {
        #region Static

        static RecalculEcheancierEmpruntModule()
        {
        }

        #endregion
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="moduleOptions">Options</param>
        public RecalculEcheancierEmpruntModule(params UIModuleOption[] moduleOptions)
            : base(moduleOptions)
        {
        }

        #endregion

    }}
