/*
 * Holds fixed settings for a versus match: one to three opponents, game variant zero.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;
using UnityEngine.Networking.Match;

public class mainMenuVersus : MonoBehaviour 
{
	private const int MinOpponents = 1;
	private const int MaxOpponents = 3;
	private const int GameVariant = 0;


}
