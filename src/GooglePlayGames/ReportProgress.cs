namespace GooglePlayGames
{
    /// <summary>
    /// Delegate for reporting achievement progress.
    /// </summary>
    /// @internal
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
