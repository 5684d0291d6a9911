/*
 * Internal contract for loading and updating a byte-array state in a numbered slot, with results
 * delivered through an OnStateLoadedListener.
 */
namespace GooglePlayGames.Native
{
    using GooglePlayGames.BasicApi.SavedGame;

    internal interface AppStateClient
    {
        void LoadState(
            int slot,
            GooglePlayGames.BasicApi.OnStateLoadedListener listener);

        void UpdateState(
            int slot,
            byte[] data,
            GooglePlayGames.BasicApi.OnStateLoadedListener listener);
    }
}
