using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Xunit;

public class FrameworkTests
{
	class Listener : INoticeResponder
	{
		public string[] names;
		public Action onNote;
		public List<string> got = new List<string>();
		public IList<string> NotificationList() { return names; }
		public void NotifyHandler(INotification note)
		{
			got.Add(note.Type + ":" + note.Body);
			if (onNote != null) onNote();
		}
	}

	[Fact]
	public void NoticeReachesExactlyTheRespondersListingIt()
	{
		var facade = new AppFacade();
		var a = new Listener { names = new[] { "x", "y" } };
		var b = new Listener { names = new[] { "y" } };
		facade.RegisterResponder(a);
		facade.RegisterResponder(a);
		facade.RegisterResponder(b);
		facade.SendNotification("x", 1);
		facade.SendNotification("y");
		facade.SendNotification("z");
		Assert.Equal(new[] { "x:1", "y:" }, a.got);
		Assert.Equal(new[] { "y:" }, b.got);

		facade.RemoveResponder(a);
		facade.SendNotification("y");
		Assert.Equal(2, a.got.Count);
		Assert.Equal(2, b.got.Count);
	}

	[Fact]
	public void HandlersMayRegisterAndRemoveDuringDelivery()
	{
		var facade = new AppFacade();
		var late = new Listener { names = new[] { "y" } };
		var second = new Listener { names = new[] { "y" } };
		var first = new Listener { names = new[] { "y" } };
		first.onNote = () => { facade.RemoveResponder(second); facade.RegisterResponder(late); };
		facade.RegisterResponder(first);
		facade.RegisterResponder(second);
		facade.SendNotification("y");
		Assert.Empty(second.got);
		Assert.Empty(late.got);
		facade.SendNotification("y");
		Assert.Single(late.got);
	}
}
