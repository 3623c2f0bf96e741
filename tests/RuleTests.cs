using System.IO;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>In-process: the paid purchase, and the rules the jobs rest on, run through the
/// engine stand-in's frames as the player runs them.</summary>
public class RuleTests
{
	readonly StringWriter output = new StringWriter ();

	public RuleTests ()
	{
		Directory.SetCurrentDirectory (Directory.CreateTempSubdirectory ("archery").FullName);
		Engine.Out = output;
		// A camera from an earlier test can still be live, because the engine's object list
		// outlives the test instance, so a camera is made only when none is found.
		if (Camera.main == null)
			new GameObject ("Main Camera").AddComponent<Camera> ();
	}

	/// <summary>A new object with a TextMesh and the component, as the GameOver scene holds them.</summary>
	static T WithText<T> (string text = "") where T : Component, new()
	{
		var g = new GameObject (typeof(T).Name);
		g.AddComponent<TextMesh> ().text = text;
		return g.AddComponent<T> ();
	}

	/// <summary>Runs a frame, so the component starts, and returns its text.</summary>
	static string TextAfterStart (Component c)
	{
		Engine.Frame ();
		return c.GetComponent<TextMesh> ().text;
	}

	[Fact]
	public void PaidPurchaseAddsTenUses ()
	{
		new GameObject ("StoreManager").AddComponent<StoreManager> ();
		Engine.Frame ();
		int before = SP_RainArrow.CountUse;
		PurchaseWithMarket.MarketPays = true;
		// The finally block restores the unpaid default even when BuyItem throws, so other tests
		// still see an unpaid market.
		try {
			StoreInventory.BuyItem ("rainarrow");
		} finally {
			PurchaseWithMarket.MarketPays = false;
		}
		Assert.Equal (before + 10, SP_RainArrow.CountUse);
	}

	[Fact]
	public void UnknownStoreItemIsLoggedAndNothingBreaks ()
	{
		var buy = new GameObject ("Buy").AddComponent<BuyItems> ();
		// item_id is private, so reflection sets an id that the store does not know.
		typeof(BuyItems).GetField ("item_id", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue (buy, "goldarrow");
		buy.gameObject.SendMessage ("OnMouseDown");
		Assert.StartsWith ("error: ", output.ToString ());
		Assert.DoesNotContain ("exception", output.ToString ());
	}

	[Fact]
	public void ScoreEntersTopFiveAtItsPlaceAndPersists ()
	{
		int[] table = { 900, 500, 0, 0, 0 };
		for (int i = 0; i < 5; i++)
			PlayerPrefs.SetInt ("TopScore" + i, table [i]);
		GameCommon.Score = 500;
		var top = new GameObject ("Top5Score").AddComponent<Top5Score> ();
		top.GameObjectShowText = new GameObject ("TopScores").AddComponent<TextMesh> ();
		Engine.Frame ();
		// Worked example: the 500 goes below the existing 500, giving 900, 500, 500, 0, 0, and the
		// old last 0 drops off.
		Assert.Equal ("900\n500\n500\n0\n0\n", top.GameObjectShowText.text);
		Assert.Contains ("TopScore2=500", File.ReadAllText ("PlayerPrefs.txt"));
		// The caption names the best score, 900, not the new one.
		Assert.EndsWith ("My Top Score: 900", Top5Score.Caption);
	}

	[Fact]
	public void StarCommentThresholds ()
	{
		string[] comments = { "Pretty birds hurt you?", "Meh!", "Getting better!", "Nice!", "Killing God!" };
		int[] lastScoreOfStar = { 1000, 3000, 8000, 20000 };
		// Each threshold is inclusive: 1000 still gives the first comment and 1001 gives "Meh!",
		// and likewise at each later bound.
		for (int star = 0; star < 4; star++) {
			GameCommon.Score = lastScoreOfStar [star];
			Assert.Equal (comments [star], TextAfterStart (WithText<Comment> ()));
			GameCommon.Score++;
			Assert.Equal (comments [star + 1], TextAfterStart (WithText<Comment> ()));
		}
	}

	[Fact]
	public void AccuracyRoundsAndIsZeroWithNoShot ()
	{
		GameCommon.ShootTotal = 0;
		GameCommon.ShootHit = 0;
		// With no shots the text reads 0%.
		Assert.Equal ("Accuracy: 0%", TextAfterStart (WithText<Stat> ("Accuracy: ")));
		GameCommon.ShootTotal = 9;
		GameCommon.ShootHit = 7;
		// 7 of 9 is 77.8%, which rounds to 78.
		Assert.Equal ("Accuracy: 78%", TextAfterStart (WithText<Stat> ("Accuracy: ")));
	}
}
