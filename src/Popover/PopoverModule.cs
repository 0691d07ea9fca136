/*
 * Module entry point, loaded eagerly rather than on demand; initialization only writes a log line.
 */
using UnityEngine;
using Tomato.Modularity;

namespace PopoverControl
{
	[Module(ModuleName = "Popover", OnDemand = false)]
	public class PopoverModule : IModule
	{
		public void Initialize(object parameter)
		{
			Debug.Log("Module <Popover> Initialize");
		}
	}
}
