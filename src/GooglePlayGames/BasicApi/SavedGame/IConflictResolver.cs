namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A data resolver for resolving conflicting saved game data.  This is reported
    /// when a conflict is detected using <see cref="IPlatform.OpenSavedGame"/>.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses the metadata to reconcile a given save game data conflict.
        /// </summary>
        /// <param name="chosenMetadata">
        /// The chosen metadata this should be an instance of <see cref="SavedGameMetadata"/>
        /// returned by SavedGame.OpenWithManualConflictResolution() or
        /// SavedGame.ShowSelectSavedGameUI().
        /// </param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
