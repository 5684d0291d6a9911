using UnityEngine;

/// <summary>
/// Pairs a tile object with a flag marking whether it is occupied.
/// </summary>
public class tileInfo
{
		public GameObject tile;
		public bool isOccupied;
}
