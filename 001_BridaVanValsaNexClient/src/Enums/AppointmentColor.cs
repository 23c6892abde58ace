/*
 * Appointment colors; None is an alias of NotSet, so both equal the zero default.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum AppointmentColor
    {
        NotSet,
        Red,
        Blue,
        Green,
        Purple,
        None = NotSet,
    }
}
