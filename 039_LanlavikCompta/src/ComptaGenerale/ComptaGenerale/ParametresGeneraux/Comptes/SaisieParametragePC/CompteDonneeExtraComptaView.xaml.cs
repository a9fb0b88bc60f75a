namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public partial class CompteDonneeExtraComptaView : Lanlavik.Windows.Data.EntityViewBase<CompteDonneeExtraCompta>
    {
    }
}
