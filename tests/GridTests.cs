using System.Linq;
using UnityEngine;
using Xunit;

public class GridTests
{
	[Fact]
	public void TilesBuildsASlotForEachCellOfThePattern()
	{
		Play.Start();
		GameObject tile = EngineHost.Prefab("tile");
		EngineHost.RegisterScene("Grid", () => Build.Add<tiles>(Build.Obj("Grid"), t => t.tile = tile));
		EngineHost.LoadScene("Grid");
		Host.Frame();

		GameObject[] slots = GameObject.FindGameObjectsWithTag("Slot");
		Assert.Equal(45, slots.Length);
		Assert.Equal(45, tiles.Tiles.Count);
		Assert.Contains(slots, s => s.name == "48");
		Assert.True(slots.First(s => s.name == "48").transform.position.y > slots.First(s => s.name == "00").transform.position.y);
	}
}
