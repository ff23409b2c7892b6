/*
 * Maps text keys to English display strings, with each key constant also serving as its own lookup
 * key. Get falls back to returning the key itself, so a key without a text shows its raw name
 * instead of failing.
 */
using System.Collections.Generic;

/// <summary>
/// The game's texts, in English, by key.
/// </summary>
public static class TextPresets
{
	public const string BUY = "BUY";
	/// <summary>
	/// The placeholder inside a text that a number takes the place of.
	/// </summary>
	public const string NUM = "NUM";
	/// <summary>
	/// The first Halloween text holds the NUM placeholder where the player's tournament place goes.
	/// </summary>
	public const string HALLOWEEN2016_YOU_TOOK_SOME_PLACE = "HALLOWEEN2016_YOU_TOOK_SOME_PLACE";
	public const string HALLOWEEN2016_HALLOWEEN_HAS_ENDED = "HALLOWEEN2016_HALLOWEEN_HAS_ENDED";
	public const string Additional_lost_christmas_gifts_appeared = "Additional_lost_christmas_gifts_appeared";
	public const string Lost_christmas_gifts_hunt_has_begun = "Lost_christmas_gifts_hunt_has_begun";
	public const string Daily_rover_challenge_awaiting_you = "Daily_rover_challenge_awaiting_you";
	public const string Moon_challenge_awaiting_you = "Moon_challenge_awaiting_you";
	public const string Free_roulette_spin_is_available = "Free_roulette_spin_is_available";
	/// <summary>
	/// These three keys are the notification texts of the monthly game events.
	/// </summary>
	public const string Double_coins_today = "Double_coins_today";
	public const string Free_repairs_today = "Free_repairs_today";
	public const string Rare_parts_sale_today = "Rare_parts_sale_today";

	/// <summary>
	/// Adding the same key twice here throws when the class is first used.
	/// </summary>
	private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
	{
		{ BUY, "Buy" },
		{ HALLOWEEN2016_YOU_TOOK_SOME_PLACE, "Halloween is over. You took place NUM in the tournament!" },
		{ HALLOWEEN2016_HALLOWEEN_HAS_ENDED, "Halloween is over. See you next year!" },
		{ Additional_lost_christmas_gifts_appeared, "More lost Christmas gifts have appeared!" },
		{ Lost_christmas_gifts_hunt_has_begun, "The hunt for lost Christmas gifts has begun!" },
		{ Daily_rover_challenge_awaiting_you, "A new daily rover challenge is waiting for you." },
		{ Moon_challenge_awaiting_you, "A new Moon challenge is waiting for you." },
		{ Free_roulette_spin_is_available, "A free roulette spin is ready." },
		{ Double_coins_today, "Double coins today only!" },
		{ Free_repairs_today, "Repairs are free today." },
		{ Rare_parts_sale_today, "Rare parts are on sale today." }
	};

	/// <summary>
	/// The text of a key; a key with no text is given back as it is.
	/// </summary>
	public static string Get(string key)
	{
		string text;
		// For example, Get(BUY) gives "Buy" and Get("Missing") gives "Missing". A null key throws
		// instead of falling back.
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
