using Game.FrameWork.Interfaces;

namespace Game.FrameWork
{
	/// <summary>
	/// One notice as AppFacade hands it to the responders: its name and what it carries.
	/// </summary>
	public class Notification : INotification
	{
		private string mType;
		private object mBody;

		public Notification(string type, object body = null)
		{
			mType = type;
			mBody = body;
		}

		public string Type { get { return mType; } }

		public object Body { get { return mBody; } }
	}
}
