using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Saved game metadata.  Metadata details information about a save associated with
    /// the current player.  Metadata is returned by any successful call to open or
    /// show the select save games UI.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// Whether or not this save game is open (there are one or more active clients using it).
        /// </summary>
        /// <value><c>true</c> if this instance is open; otherwise, <c>false</c>.</value>
        bool IsOpen { get; }

        /// <summary>
        /// Gets the filename of this saved game which is the unique identifier.
        /// </summary>
        /// <value>The filename.</value>
        string Filename { get; }

        /// <summary>
        /// Gets the description of this save.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the URI of the cover image associated with this saved game if one has been set.
        /// </summary>
        /// <value>the URI or <c>null</c> if none is set.</value>
        string CoverImageURL { get; }

        /// <summary>
        /// Gets the total amount of time played in this save across all players.
        /// </summary>
        /// <value>The total time played.</value>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// Gets the Last modified timestamp.
        /// </summary>
        /// <value>The Last modified timestamp time.</value>
        DateTime LastModifiedTimestamp { get; }
    }
}
