using System.Collections.Generic;
using System.Threading;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>Keeps every notice it lists that the facade sends.</summary>
public class Recorder : INoticeResponder
{
	public readonly List<INotification> Got = new List<INotification>();
	readonly string[] names;
	public Recorder(params string[] names) { this.names = names; Common.facade.RegisterResponder(this); }
	public IList<string> NotificationList() { return names; }
	public void NotifyHandler(INotification note) { Got.Add(note); }

	public INotification WaitFor(string type)
	{
		for (int i = 0; i < 500; i++) {
			INotification n = Got.Find(x => x.Type == type);
			if (n != null) return n;
			PlayerLoop.Step();
			Thread.Sleep(10);
		}
		return null;
	}
}
