/// <summary>
/// What lasts across scene loads: the level to play and which levels were passed.
/// </summary>
public static class LevelInfo {

	public static int level_id = 1;
	public static bool level1Passed;
	public static bool level2Passed;
	public static bool level3Passed;
	public static bool level4Passed;
}
