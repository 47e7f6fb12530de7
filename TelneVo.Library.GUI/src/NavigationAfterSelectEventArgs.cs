/*
 * Carries the page and sub page key picked in a navigation; the key is null when a page itself is
 * picked.
 */
using System;

namespace TelneVo.Library.GUI
{
	public class NavigationAfterSelectEventArgs : EventArgs
	{
		public IPage SelectedPage { get; private set; }
		public string SelectedSubPageKey { get; private set; }
		public NavigationAfterSelectEventArgs(IPage page, string subPageKey)
		{
			SelectedPage = page;
			SelectedSubPageKey = subPageKey;
		}
	}
}
