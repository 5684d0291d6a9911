namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A strategy for resolving data conflicts for a single save game.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Use the metadata from the version played the for longest amount of time.
        /// </summary>
        UseLongestPlaytime,

        /// <summary>
        /// Use the original version of of the conflicting saved game metadata.
        /// </summary>
        UseOriginal,

        /// <summary>
        /// Use the unmerged version of of the conflicting saved game metadata.
        /// </summary>
        UseUnmerged
    };
}
