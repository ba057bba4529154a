/*
 * Defines string constant keys: one for a first-run flag and one locked flag each for levels 1 to
 * 4.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour {
	public const string IS_FIRST_TIME = "IS_FIRST_TIME";
	public const string CHECK_LEVEL_1_LOCKED = "LEVEL_1_LOCKED";
	public const string CHECK_LEVEL_2_LOCKED = "LEVEL_2_LOCKED";
	public const string CHECK_LEVEL_3_LOCKED = "LEVEL_3_LOCKED";
	public const string CHECK_LEVEL_4_LOCKED = "LEVEL_4_LOCKED";
}
