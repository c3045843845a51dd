namespace fennevan.srv
{
    /// <summary>
    /// Zero is none, the value a default-initialized field holds.
    /// </summary>
    public enum addrType
    {
        none    = 0,
        apart   = 1
    }
}
