using UnityEngine;
using UnityEngine.Purchasing;

namespace CompleteProject
{
	/// <summary>
	/// Outfit purchases and the removal of ads. BuySkin_N buys the outfit numbered N, which is its
	/// skinsController index + 1, under the product id "skin_N".
	/// </summary>
	public class Purchaser : MonoBehaviour
	{
		public static Purchaser Instance;

		// Indexed like skinsController: rocker at 0 through redneck at 33. Rocker is never sold.
		private string[] skinNames = {
			"Rocker", "Policeman", "Swat", "Sheriff", "Mountie", "Doctor", "Robber", "Punk", "Wife",
			"Prostitute", "Pimp", "Businessman", "Roadworker", "Waitress", "Firefighter", "Trucker",
			"Hobo", "Beachbabe", "Streetman", "Cheerleader", "Grandma", "Grandpa", "Nerd", "Prisoner",
			"Racer", "Runner", "Shopkeeper", "Tourist", "Luchador", "Hippie", "Emo", "Clown",
			"Footballer", "Redneck"
		};

		void Awake()
		{
			Instance = this;
		}

		public void BuySkin_3() { BuySkin(3); }
		public void BuySkin_4() { BuySkin(4); }
		public void BuySkin_5() { BuySkin(5); }
		public void BuySkin_6() { BuySkin(6); }
		public void BuySkin_7() { BuySkin(7); }
		public void BuySkin_8() { BuySkin(8); }
		public void BuySkin_9() { BuySkin(9); }
		public void BuySkin_10() { BuySkin(10); }
		public void BuySkin_11() { BuySkin(11); }
		public void BuySkin_12() { BuySkin(12); }
		public void BuySkin_13() { BuySkin(13); }
		public void BuySkin_14() { BuySkin(14); }
		public void BuySkin_15() { BuySkin(15); }
		public void BuySkin_16() { BuySkin(16); }
		public void BuySkin_17() { BuySkin(17); }
		public void BuySkin_18() { BuySkin(18); }
		public void BuySkin_19() { BuySkin(19); }
		public void BuySkin_20() { BuySkin(20); }
		public void BuySkin_21() { BuySkin(21); }
		public void BuySkin_22() { BuySkin(22); }
		public void BuySkin_23() { BuySkin(23); }
		public void BuySkin_24() { BuySkin(24); }
		public void BuySkin_25() { BuySkin(25); }
		public void BuySkin_26() { BuySkin(26); }
		public void BuySkin_27() { BuySkin(27); }
		public void BuySkin_28() { BuySkin(28); }
		public void BuySkin_29() { BuySkin(29); }
		public void BuySkin_30() { BuySkin(30); }
		public void BuySkin_31() { BuySkin(31); }
		public void BuySkin_32() { BuySkin(32); }
		public void BuySkin_33() { BuySkin(33); }
		public void BuySkin_34() { BuySkin(34); }

		/// <summary>
		/// Unlocks every outfit from 2 (policeman) to 34 (redneck); a refused payment changes nothing.
		/// </summary>
		public void BuySkin_UnlockAll()
		{
			if(BillingService.Purchase("skins_unlock_all"))
			{
				for(int number = 2; number <= 34; number++)
				{
					Unlock_Skin(number);
				}

				skinsController.Instance.Skin_Checker();
			}
		}

		/// <summary>
		/// The buy panel's remove-ads purchase: a paid one saves UADS and hides the buy button; a
		/// refused payment changes nothing.
		/// </summary>
		public void BuyRemoveAds()
		{
			if(BillingService.Purchase("remove_ads"))
			{
				PlayerPrefs.SetString("UADS", "uads");

				destroyObjectsOnPurchase.Instance.ObjectsToDestroy();
			}
		}

		// A refused payment changes nothing.
		void BuySkin(int number)
		{
			if(BillingService.Purchase("skin_" + number))
			{
				Unlock_Skin(number);

				skinsController.Instance.Skin_Checker();
			}
		}

		// Writes the key skinsController.Skin_Checker reads, e.g. "Skin_Swat_Unlocked" = "sk_3".
		void Unlock_Skin(int number)
		{
			PlayerPrefs.SetString("Skin_" + skinNames[number - 1] + "_Unlocked", "sk_" + number);
		}
	}
}
