/*
 * An empty MonoBehaviour, so attaching it adds no behaviour of its own.
 */
using UnityEngine;

public class ShowAdMobAd : MonoBehaviour {
}
