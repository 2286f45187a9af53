/// <summary>
/// String constants that identify one quest, four leaderboards, one event and five achievements for
/// the game services API. Because each is a const, its value is copied into every calling assembly
/// at compile time, so changing a value needs those assemblies rebuilt. The achievement names are
/// separate members, but two of them hold the same string, so any code that compares by value
/// cannot tell those two apart.
/// </summary>
public static class GPGSIds
{
	public const string quest_reward_30000_coins_killed_100_enemies = "QUEST_ID_PLACEHOLDER";
	public const string leaderboard_ice_brick_level_rank = "LEADERBOARD_ID_PLACEHOLDER_1";
	public const string leaderboard_desert_level_rank = "LEADERBOARD_ID_PLACEHOLDER_2";
	public const string leaderboard_city_level_rank = "LEADERBOARD_ID_PLACEHOLDER_3";
	public const string leaderboard_kabul_level_rank = "LEADERBOARD_ID_PLACEHOLDER_4";
	public const string event_kill_enemies_count = "EVENT_ID_PLACEHOLDER";
	public const string achievement_primary_hunter = "ACHIEVEMENT_ID_PLACEHOLDER_1";
	public const string achievement_senior_hunter = "ACHIEVEMENT_ID_PLACEHOLDER_2";
	public const string achievement_assassin_hunter = "ACHIEVEMENT_ID_PLACEHOLDER_3";
	public const string achievement_advanced_hunter = "ACHIEVEMENT_ID_PLACEHOLDER_3";
	public const string achievement_elite_hunter = "ACHIEVEMENT_ID_PLACEHOLDER_4";
}
