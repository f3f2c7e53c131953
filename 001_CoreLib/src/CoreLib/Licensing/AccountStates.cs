namespace CoreLib.Licensing
{
    /// <summary>
    /// The account status kept in account.xml. A new account file gets the trial status (its
    /// FirstUse date starts the trial days); only the licence service's yes makes it active.
    /// </summary>
    public enum AccountStates
    {
        Active = 1,
        Trial = 2,
    }
}
