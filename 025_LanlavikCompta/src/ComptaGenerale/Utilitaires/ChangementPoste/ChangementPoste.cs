/*
 * Plain classes, not data contracts. One holds a retrieval key and a ModeNouveauPoste as input;
 * the other holds a transfer key as the result.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    #region

    using System.Diagnostics.CodeAnalysis;

    #endregion

    public class ContexteRecuperationChangementPoste
    {
        public string ClefRecuperation { get; set; }
        public ModeNouveauPoste ModeNouveauPoste { get; set; }
    }

    public class ResultatChangementPoste
    {
        public string ClefTransfert { get; set; }
    }
}
