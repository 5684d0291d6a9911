namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate for receiving match.  The match is
    /// an object that should be kept around until needed.
    /// </summary>
    /// @internal
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
