namespace ObnoLia.Core
{
    /// <summary>
    /// Holds a gateway URL split at its first "?" into address and query string.
    /// </summary>
    class TUrlParts
    {
        /// <summary>
        /// url of spliting before first "?" character
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// parameters of spliting after first "?" character
        /// </summary>
        public string Parameters { get; set; }

        public TUrlParts() { }
    }
}
