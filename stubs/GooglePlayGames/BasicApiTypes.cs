// Stand-in for the Google Play Games types that src/GooglePlayGames names: types and nothing more.
namespace GooglePlayGames.BasicApi
{
	/// <summary>Receives cloud state results (type only).</summary>
	public interface OnStateLoadedListener
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	/// <summary>A multiplayer invitation (type only).</summary>
	public class Invitation
	{
	}

	/// <summary>A turn-based match (type only).</summary>
	public class TurnBasedMatch
	{
	}
}
