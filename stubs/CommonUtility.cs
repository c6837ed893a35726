// Stand-in for the host's CommonUtility string extensions: only the record identifier check this library calls.
using System;

namespace CommonUtility
{
    public static class StringExtensions
    {
        // True when the value has the form of the stand-in document's record identifiers (a GUID).
        public static bool IsUnqiueRecordIdentifier(this string value)
        {
            Guid identifier;
            return Guid.TryParseExact(value, "D", out identifier);
        }
    }
}
