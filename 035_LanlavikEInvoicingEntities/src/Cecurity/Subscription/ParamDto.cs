namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>Dto d'un paramètre commun aux abonnements (élément de <see cref="ParamsDto.Params"/>)</summary>
    public class ParamDto
    {
    }
}
