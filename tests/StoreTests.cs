/*
 * Builds the store row from host commands and checks its layout, the purchase requests, the
 * purchase replies and the return to the scene number held in GameManager. LockInApps is added as
 * Seed, so item 9 of each set starts open and items 10 to 15 locked before purchases change them.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	/// <summary>
	/// Row lists five names, but only the middle three become items. Padding 0.5 puts item i at x
	/// 0.5 + 1.5i, giving 2, 3.5 and 5, with a content length of 6.5.
	/// </summary>
	const string Row = "add Store tk2dUIDemo5Controller autoScrollableArea=ScrollableArea \"collection=first,item1,item2,item3,last\" gameObjName=item sortOrder=7 padding=0.5";

	[Fact]
	public void StoreRowLaysOutItsItemsAndStartsTheTouchScript()
	{
		Run(Row, "wait 0.05");
		tk2dUIScrollableArea area = GameObject.Find("ScrollableArea").GetComponent<tk2dUIScrollableArea>();
		Assert.Equal(3, area.contentContainer.transform.childCount);
		Assert.Equal(6.5f, area.ContentLength, 3);
		for (int i = 1; i <= 3; i++)
		{
			GameObject item = GameObject.Find("item" + i);
			Assert.Same(area.contentContainer.transform, item.transform.parent);
			Assert.Equal(0.5f + 1.5f * i, item.transform.localPosition.x, 3);
			Assert.Contains("sprite=item" + i, Show("item" + i));
			Assert.Equal(7, item.GetComponent<tk2dSprite>().SortingOrder);
			// Each item gets exactly one button component, and the container gets exactly one
			// touch script.
			Assert.Single(item.GetComponents<SSButton>());
		}
		Assert.Single(GameObject.Find("Content").GetComponents<SSTouchScript>());
		// Escape returns to whatever scene number was stored, here 3.
		Game.i_SceneNo = 3;
		Assert.Contains("level 3", Run("key Escape"));
	}

	[Fact]
	public void BuyingAsksBillingWhichAnswersUnpaid()
	{
		Run("add Seed LockInApps", Row, "wait 0.05");
		string[] buttons = { "All", "wallpaper", "cot", "mat", "sofa", "toy" };
		string[] events = { "nbbdc_unlock_all", "nbbdc_unlock_wallpaper", "nbbdc_unlock_cot", "nbbdc_unlock_mat", "nbbdc_unlock_sofa", "nbbdc_unlock_toy" };
		for (int i = 0; i < buttons.Length; i++)
		{
			// Each button asks billing for the product named after it in lower case and logs its
			// own event name; the host refuses every request, so no lock changes.
			string printed = Run("send Content Buy_" + buttons[i] + "_ButtonClick", "wait 0.02");
			Assert.Contains("billing purchaseProduct nbbrm_unlock_" + buttons[i].ToLower() + "\nflurry " + events[i], printed);
			Assert.Contains("purchaseFailedEvent", printed);
		}
		foreach (string set in new[] { "COT", "MAT", "BG", "TOY", "SOFA" })
			Assert.Equal(1, PlayerPrefs.GetInt(set + "_10_LOCKED"));
		Game.i_SceneNo = 5;
		Assert.Contains("level 5", Run("send Content backButton"));
	}

	[Theory]
	[InlineData("nbbrm_unlock_all", "COT,MAT,BG,TOY,SOFA")]
	[InlineData("nbbrm_unlock_cot", "COT")]
	[InlineData("nbbrm_unlock_mat", "MAT")]
	[InlineData("nbbrm_unlock_wallpaper", "BG")]
	[InlineData("nbbrm_unlock_toy", "TOY")]
	[InlineData("nbbrm_unlock_sofa", "SOFA")]
	public void APaidProductOpensItsSets(string product, string sets)
	{
		Run("add Seed LockInApps", Row, "wait 0.05");
		RaiseBilling("purchaseSucceededEvent", new GooglePurchase { productId = product });
		// After a paid product, items 9 to 15 of its sets are 0; other sets keep item 9 at 0 and
		// items 10 to 15 at 1, and the ads lock stays on.
		foreach (string set in new[] { "COT", "MAT", "BG", "TOY", "SOFA" })
			for (int item = 9; item <= 15; item++)
				Assert.Equal(sets.Contains(set) ? 0 : item == 9 ? 0 : 1, PlayerPrefs.GetInt(set + "_" + item + "_LOCKED"));
		Assert.Equal(1, PlayerPrefs.GetInt("ADS_LOCKED"));
	}

	[Fact]
	public void OwnedProductsOpenTheirSetsWhenTheInventoryArrives()
	{
		Run("add Seed LockInApps", Row, "wait 0.05");
		// The sku list holds every product but only toy and sofa are owned, so only those two sets
		// open.
		List<GoogleSkuInfo> skus = new List<GoogleSkuInfo>();
		foreach (string product in AppConstants.productList)
			skus.Add(new GoogleSkuInfo { productId = product });
		RaiseBilling("queryInventorySucceededEvent", new List<GooglePurchase> { new GooglePurchase { productId = "nbbrm_unlock_toy" }, new GooglePurchase { productId = "nbbrm_unlock_sofa" } }, skus);
		Assert.Equal(0, PlayerPrefs.GetInt("TOY_15_LOCKED"));
		Assert.Equal(0, PlayerPrefs.GetInt("SOFA_15_LOCKED"));
		Assert.Equal(1, PlayerPrefs.GetInt("COT_15_LOCKED"));
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(3, false)]
	public void StoreMusicPlaysOnlyWhenComingFromTheMenu(int fromScene, bool plays)
	{
		// Store music plays only when arriving from scene 1; closing returns to the stored scene
		// either way.
		Game.i_SceneNo = fromScene;
		Run("add Store StoreSound", "wait 0.05");
		Assert.Equal(plays, GameObject.Find("sound").audio.isPlaying);
		Assert.Contains("level " + fromScene, Run("send Store CrossButtonUp"));
	}
}
