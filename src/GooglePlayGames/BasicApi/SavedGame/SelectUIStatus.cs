namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// The status of the select saved game operation.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        /// The saved game has been chosen.
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>
        /// The user closed the saved game UI..
        /// </summary>
        UserClosedUI = 2,

        /// <summary>
        /// An internal error prevented the operation from returning a valid UI.
        /// </summary>
        InternalError = -1,

        /// <summary>
        /// Operation failed due to a time out. Re-trying may succeed.
        /// </summary>
        TimeoutError = -2,

        /// <summary>
        /// An error due to authentication.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// There was an error with the arguments.
        /// </summary>
        BadInputError = -4
    }
}
