/*
 * Formats phone numbers for display by country. CreateByRegion picks a subclass from the device's
 * current region. Each subclass's Format first reduces the input to bare digits with GetRawDigits,
 * then applies a layout chosen only by the digit count. Counts with no layout come back as the
 * plain digit string, so in the subclasses input of any length yields a string rather than an
 * exception.
 */
using System;
using System.Globalization;

namespace BridaVan.ValsaNex.Client
{
    public class PhoneNumber
    {
        /// <summary>
        /// The base throws NotImplementedException; only the three subclasses give a result, and
        /// CreateByRegion always returns one of them.
        /// </summary>
        public virtual string Format(string number)
        {
            throw new NotImplementedException("Format phone number must be overwritten by country");
        }

        /// <summary>
        /// Keeps each character that parses as an integer on its own, that is each digit, and drops
        /// spaces, brackets, plus and minus signs. Example: "(123) 456-7890" becomes "1234567890".
        /// Null, empty or whitespace-only input returns an empty string.
        /// </summary>
        public string GetRawDigits(string number)
        {

            if (string.IsNullOrWhiteSpace(number))
                return string.Empty;

            string raw = string.Empty;

            for(int i = 0; i < number.Length; i++)
            {
                
                int value;
                if (int.TryParse(number.Substring(i, 1), out value))
                {
                    raw += value.ToString();
                }
                
            }


            return raw;
        }

        /// <summary>
        /// Only AU and GB select their own formatters; every other region name, US and CA included,
        /// gets USA formatting.
        /// </summary>
        public static PhoneNumber CreateByRegion()
        {
            if (RegionInfo.CurrentRegion.Name == Settings.Australia_Country_Code)
            {
                return new Australia_PhoneNumber();
            }

            if (RegionInfo.CurrentRegion.Name == Settings.UK_Country_Code)
            {
                return new UK_PhoneNumber();
            }

            return new USA_PhoneNumber();
        }
         
    }

    public class USA_PhoneNumber : PhoneNumber
    {
        /// <summary>
        /// Examples: "1234567" gives "123 - 4567", "1234567890" gives "(123) 456 - 7890", and
        /// "11234567890" gives "+1 (123) 456 - 7890". Three digits or fewer, and any count other
        /// than 7, 10 or 11, return the digits alone.
        /// </summary>
        public override string Format(string number)
        {
            string raw = GetRawDigits(number);

            if (raw.Length <= 3)
                return raw;

            if (raw.Length == 7)
                return string.Format("{0} - {1}", raw.Substring(0, 3), raw.Substring(3, 4));

            if(raw.Length == 10)
                return string.Format("({0}) {1} - {2}", raw.Substring(0, 3), raw.Substring(3, 3), raw.Substring(6, 4));

            if(raw.Length == 11)
                return string.Format("+{0} ({1}) {2} - {3}", raw.Substring(0, 1), raw.Substring(1, 3), raw.Substring(4, 3), raw.Substring(7, 4));

            return raw;
        }
    }

    public class Australia_PhoneNumber : PhoneNumber
    {
        /// <summary>
        /// Four digits or fewer, or counts other than 8, 10 or 12, return the digits alone.
        /// Example: ten digits "0123456789" give "(01 2345 6789)", with the whole number inside the
        /// brackets.
        /// </summary>
        public override string Format(string number)
        {
            string raw = GetRawDigits(number);

            if (raw.Length <= 4)
                return raw;

            //8 digits
            //{0} {1}
            if (raw.Length == 8)
                return string.Format("{0} {1}", raw.Substring(0, 4), raw.Substring(4, 4));

            //10 digits
            //({0} {1} {2})
            if (raw.Length == 10)
                return string.Format("({0} {1} {2})", raw.Substring(0, 2), raw.Substring(2, 4), raw.Substring(6, 4));

            //12 digits
            //+{0} ({1}) {2} {3}
            if (raw.Length == 12)
                return string.Format("+{0} ({1}) {2} {3}", raw.Substring(0, 2), raw.Substring(2, 2), raw.Substring(4, 4), raw.Substring(8, 4));

            // Twelve digits split 2-2-4-4, so "123456789012" gives "+12 (34) 5678 9012".
            return raw;
        }
    }


    public class UK_PhoneNumber : PhoneNumber
    {
        /// <summary>
        /// Unlike the other formatters there is no short-input check, so empty input and any length
        /// other than 8, 11 or 13 fall through to the bare digits. Example: "01234567890" gives
        /// "(012) 3456 7890".
        /// </summary>
        public override string Format(string number)
        {
            string raw = GetRawDigits(number);

            //8 digits:
            //{0} {1}
            if (raw.Length == 8)
                return string.Format("{0} {1}", raw.Substring(0, 4), raw.Substring(4, 4));

            //11 digits:
            //({0}) {1} {2}
            if (raw.Length == 11)
                return string.Format("({0}) {1} {2}", raw.Substring(0, 3), raw.Substring(3, 4), raw.Substring(7, 4));

            //13 digits:
            //+{0} ({1}) {2} {3}
            if ((raw.Length == 13) && (raw.StartsWith("44")))
                return string.Format("+{0} ({1}) {2} {3}", raw.Substring(0, 2), raw.Substring(2, 3), raw.Substring(5, 4), raw.Substring(9, 4));

            // Thirteen digits are formatted only when they start with 44, for example
            // "4412345678901" gives "+44 (123) 4567 8901"; other 13-digit strings are returned
            // unchanged here.
            return raw;
        }
    }
}
