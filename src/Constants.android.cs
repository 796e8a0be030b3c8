/// <summary>Game Achievement and Leaderboard ids</summary>
public static class GPGSIds
{
	/// <summary>
	/// Each value is the id string handed to the Play Games services for one achievement; the
	/// fields are not declared in tier order, so any lookup has to go by name rather than by
	/// position.
	/// </summary>
	public const string achievement_proficient_1 = "YOUR_ACHIEVEMENT_ID_PROFICIENT_1";
	public const string achievement_starter_1 = "YOUR_ACHIEVEMENT_ID_STARTER_1";
	public const string achievement_modder = "YOUR_ACHIEVEMENT_ID_MODDER";
	public const string achievement_starter_3 = "YOUR_ACHIEVEMENT_ID_STARTER_3";
	public const string achievement_scorer = "YOUR_ACHIEVEMENT_ID_SCORER";
	public const string achievement_beginner_1 = "YOUR_ACHIEVEMENT_ID_BEGINNER_1";
	public const string achievement_beginner_2 = "YOUR_ACHIEVEMENT_ID_BEGINNER_2";
	public const string achievement_beginner_3 = "YOUR_ACHIEVEMENT_ID_BEGINNER_3";
	/// <summary>
	/// Leaderboard ids sit among the achievement ids; the three leaderboard constants differ only
	/// by the level number at the end of their names.
	/// </summary>
	public const string leaderboard_highest_scores__level_1 = "YOUR_LEADERBOARD_ID_LEVEL_1";
	public const string leaderboard_highest_scores__level_2 = "YOUR_LEADERBOARD_ID_LEVEL_2";
	public const string achievement_starter_2 = "YOUR_ACHIEVEMENT_ID_STARTER_2";
	public const string achievement_proficient_3 = "YOUR_ACHIEVEMENT_ID_PROFICIENT_3";
	public const string achievement_expert_1 = "YOUR_ACHIEVEMENT_ID_EXPERT_1";
	public const string achievement_expert_2 = "YOUR_ACHIEVEMENT_ID_EXPERT_2";
	public const string achievement_expert_3 = "YOUR_ACHIEVEMENT_ID_EXPERT_3";
	public const string achievement_proficient_2 = "YOUR_ACHIEVEMENT_ID_PROFICIENT_2";
	public const string leaderboard_highest_scores__level_3 = "YOUR_LEADERBOARD_ID_LEVEL_3";
}
