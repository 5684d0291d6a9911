namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Delegate for receiving invitations. The invitation is
    /// an object that should be kept around until needed.
    /// Note: the object passed to the delegate must be freed by the caller.
    /// </summary>
    /// @internal
    public delegate void InvitationReceivedDelegate(
        Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
