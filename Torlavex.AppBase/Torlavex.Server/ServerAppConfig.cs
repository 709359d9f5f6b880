namespace Torlavex.Server
{
    /// <summary>
    /// The account server, set by the program.
    /// </summary>
    public class ServerAppConfig
    {
        /// <summary>
        /// The server's address, ending with a slash.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// The key that signs each request.
        /// </summary>
        public string AuthKey { get; set; }

        /// <summary>
        /// The program's package name, which the server keeps its users under.
        /// </summary>
        public string PackageName { get; set; }
    }
}
