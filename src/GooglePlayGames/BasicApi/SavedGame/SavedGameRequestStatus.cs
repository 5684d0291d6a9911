namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// The status of the saved game request for all saved game operations.
    /// </summary>
    public enum SavedGameRequestStatus
    {
        /// <summary>
        /// The request to complete the save game operation has completed successfully.
        /// </summary>
        Success = 1,

        /// <summary>
        /// Operation failed due to a time out. Re-trying may succeed.
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// An internal error prevented the operation from returning a valid result.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// An error due to Authentication.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// There was an error with the arguments.
        /// </summary>
        BadInputError = -4
    }
}
