/*
 * Converts strings to and from Base64 over their UTF-8 bytes, passing null or empty input through
 * unchanged.
 */
using System;
using System.Text;

namespace elneRa.special
{
    static class Encoding
    {

        // Encoder

        internal static String EncodeTo64Utf8(string mEnc)
        {
            if (String.IsNullOrEmpty(mEnc)) { return mEnc; }
            byte[] toEncodeAsBytes
                  = System.Text.Encoding.UTF8.GetBytes(mEnc);
            string returnValue
                  = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        // Decoder

        internal static String DecodeFrom64(string mEnc)
        {
            if (String.IsNullOrEmpty(mEnc)) { return mEnc; }
            // Input that is not valid Base64 throws here and is returned as it was, so plain text
            // given to the decoder comes back untouched.
            try
            {
                byte[] encodedDataAsBytes
                    = System.Convert.FromBase64String(mEnc);
                return System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
            }
            catch (Exception)
            {
                return mEnc;
            }
        }
    }
}
