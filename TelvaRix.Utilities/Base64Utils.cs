using System;
using System.Text;

namespace TelvaRix.Utilities
{
    /// <summary>
    /// Converts text to and from Base64 using ASCII bytes, so characters outside ASCII do not
    /// survive a round trip.
    /// </summary>
    public class Base64Utils
    {
        /// <summary>
        /// Encodes into ASCII type Base 64 string
        /// </summary>
        public static string EncodeTo64(string toEncode)
        {
            // Characters outside ASCII become '?' before encoding, so they are lost.
            byte[] toEncodeAsBytes= System.Text.Encoding.ASCII.GetBytes(toEncode);
            return System.Convert.ToBase64String(toEncodeAsBytes);
        }

        /// <summary>
        /// Decodes into ASCII type Base64 string
        /// </summary>
        public static string DecodeFrom64(string encodedData)
        {
            // Throws FormatException when the input is not valid Base64.
            byte[] encodedDataAsBytes= 
                System.Convert.FromBase64String(encodedData);
            return System.Text.Encoding.ASCII.GetString(encodedDataAsBytes);
        }
    }
}
