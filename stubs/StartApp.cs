// A plain stand-in for the StartApp ads SDK, which can't be had here: it shows no ad and only keeps
// the banner positions removed, in order.
using System.Collections.Generic;

namespace StartApp {
	public static class StartAppWrapper {
		public enum BannerPosition { TOP, BOTTOM }

		public static List<BannerPosition> removedBanners = new List<BannerPosition>();

		public static void removeBanner (BannerPosition position) { removedBanners.Add(position); }
	}
}
