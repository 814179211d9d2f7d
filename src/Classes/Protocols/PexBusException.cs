using System.IO;

namespace PEX2.Classes.Protocols
{
    /// <summary>
    /// The PEX bus answered ER (Code holds it, e.g. "ER02") or sent a malformed answer (Code is null)
    /// </summary>
    public class PexBusException : IOException
    {
        public string Code { get; private set; }

        /// <summary>
        /// An IOException, so handlers for stream failures also catch bus errors.
        /// </summary>
        public PexBusException(string message, string code = null) : base(message)
        {
            Code = code;
        }
    }
}
