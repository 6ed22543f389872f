namespace ZalsaLia.Options
{
    /// <summary>
    /// One installable component, as the options tree and the Installer form see it.
    /// </summary>
    public interface IOption
    {
        string PrettyName { get; }
        OptionGroupEnum Group { get; }

        bool PreInstall();
        bool Deploy();
        bool IsAlreadyInstalled();

        /// <summary>
        /// The size in bytes of the component's download, as the server reports it.
        /// </summary>
        double GetDownloadSize();
    }
}
