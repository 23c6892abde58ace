/*
 * Maps each AppointmentColor to a hex color string and to an SVG circle path taken from
 * SVG.Instance. NotSet gives null in both methods, and so does any value outside the four named
 * colors.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public static class AppointmentColorExtensionMethods
    {
        /// <summary>
        /// Example: Blue gives "#0071BC" and Purple gives "#C37EC4".
        /// </summary>
        public static string ToHexValue(this AppointmentColor appointmentColor)
        {
            switch (appointmentColor)
            {
                case AppointmentColor.NotSet:
                    return null;
                case AppointmentColor.Red:
                    return "#C1272D";
                case AppointmentColor.Blue:
                    return "#0071BC";
                case AppointmentColor.Green:
                    return "#22B573";
                case AppointmentColor.Purple:
                    return "#C37EC4";
            }

            // Reached only by values with no case, such as an integer cast to AppointmentColor.
            return null;
        }

        public static string ToSvgPath(this AppointmentColor appointmentColor)
        {
            switch (appointmentColor)
            {
                case AppointmentColor.NotSet:
                    return null;
                case AppointmentColor.Red:
                    return SVG.Instance.CircleRed;
                case AppointmentColor.Blue:
                    return SVG.Instance.CircleBlue;
                case AppointmentColor.Green:
                    return SVG.Instance.CircleGreen;
                case AppointmentColor.Purple:
                    return SVG.Instance.CirclePurple;
            }

            return null;
        }
    }
}
