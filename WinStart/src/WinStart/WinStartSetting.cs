namespace WinStart
{
    /// <summary>
    /// The settings that Options keeps in the registry.
    /// </summary>
    public enum WinStartSetting
    {
        CultureCode
    }
}
