namespace Selmetra.Dms.Starter
{
    internal class MsOfficeVersion
    {
        public MsOfficeVersion(string keyName, System.Version number)
        {
            KeyName = keyName;
            Number = number;
        }

        /// <summary>
        /// The name of the version key under SOFTWARE\Microsoft\Office, e.g. "16.0".
        /// </summary>
        public string KeyName { get; }

        public System.Version Number { get; }
    }
}
