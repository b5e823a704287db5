using System.Collections.Generic;

namespace Game.FrameWork.Interfaces
{
	/// <summary>
	/// A notice sent through AppFacade: its name and what it carries (for replies, a RemoteMessageVO).
	/// </summary>
	public interface INotification
	{
		string Type { get; }
		object Body { get; }
	}

	/// <summary>
	/// Anything that listens for notices: AppFacade hands it exactly the notices named in NotificationList.
	/// </summary>
	public interface INoticeResponder
	{
		IList<string> NotificationList();
		void NotifyHandler(INotification note);
	}
}
