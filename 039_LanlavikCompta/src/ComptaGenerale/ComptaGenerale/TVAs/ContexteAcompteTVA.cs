using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe permettant de passer le contexte de l'acompte tva au formulaire
    /// </summary>
    public class ContexteAcompteTVA:ContexteInformationBase<ParametreAcompteTVA>
    {
        /// <summary>
        /// The acompte and declaration parameter is handed to the base as is, with no null check
        /// here.
        /// </summary>
        public ContexteAcompteTVA(ParametreAcompteTVA parametreAcompte)
            : base(parametreAcompte)
        {
        }
    }
    /// <summary>
    /// Classe permettant de passer  la declaration tva et l'acompte tva au formulaire
    /// </summary>
    public class ParametreAcompteTVA
    {
        
        /// <summary>
        /// Both properties are settable and may be null; nothing in this type requires them.
        /// </summary>
        public AcompteTVA AcompteTVA { get; set; }

        public DeclarationTVA DeclarationTVA { get;set; }


    }
}
