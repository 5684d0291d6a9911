namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A callback invoked when attempting to resolve a conflict as part of opening a saved game.
    /// </summary>
    /// <remarks>
    /// Each <see cref="IPlatform.OpenSavedGame"/> call should set the callback for resolution of
    /// any conflicts that may be reported.  Each time the next conflicting version is discovered
    /// the conflict callback is called.  The callback should be prepared to resolve the conflict
    /// to avoid unresolved conflict errors.
    /// </remarks>
    /// <param name="resolver">The resolver for reporting this conflict's resolution</param>
    /// <param name="original">The original saved game version</param>
    /// <param name="originalData">The contents of the original saved game version</param>
    /// <param name="unmerged">The alternative saved game version</param>
    /// <param name="unmergedData">The contents of the alternative saved game version</param>
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original,
        byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);
}
