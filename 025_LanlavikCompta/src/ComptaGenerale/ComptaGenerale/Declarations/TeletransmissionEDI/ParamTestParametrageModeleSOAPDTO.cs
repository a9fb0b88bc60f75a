namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Paramètres de test du paramétrage d'un modèle de liasse, tels qu'envoyés au service de dépôt.
    /// </summary>
    public class ParamTestParametrageModeleSOAPDTO
    {
        /// <summary> Indique si la demande teste le paramétrage du modèle de liasse. </summary>
        public bool EstTestParametrage { get; set; }

        /// <summary> Environnement cible du test. </summary>
        public EnvironnementCibleEDISOAPDTO EnvironnementCible { get; set; }
    }
}
