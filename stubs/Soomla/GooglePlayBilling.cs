// Stand-in for Google Play billing, which takes no payment here: every purchase answers unpaid,
// unless a test's own call sets Pays.
using System;

namespace Soomla.Store {
	public static class GooglePlayBilling {
		public static bool Pays;

		internal static bool Purchase(string productId, double price) {
			Console.WriteLine("Google Play billing: " + productId + " for " + price + (Pays ? " paid" : " unpaid"));
			return Pays;
		}
	}
}
