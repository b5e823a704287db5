using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// The game's hub: holds every model under its name and hands each notice to the responders whose
/// NotificationList names it, in the order they registered.
/// </summary>
public class AppFacade
{
	private static AppFacade _instance;
	private Dictionary<string, Model> mModelDic = new Dictionary<string, Model>();
	private Dictionary<string, List<INoticeResponder>> mResponderDic = new Dictionary<string, List<INoticeResponder>>();

	public static AppFacade Instance()
	{
		if (_instance == null)
		{
			_instance = new AppFacade();
		}
		return _instance;
	}

	/// <summary>
	/// The next Instance() builds a fresh facade (restartGame); the old one keeps working for whoever holds it.
	/// </summary>
	public static void DestroyInstance()
	{
		_instance = null;
	}

	/// <summary>
	/// Models register themselves as responders through Common.facade, so it must already be this facade.
	/// </summary>
	public void RegisterModels()
	{
		RegisterModel(new InfoModel());
		RegisterModel(new ChatModel());
		RegisterModel(new FriendModel());
		RegisterModel(new MailModel());
		RegisterModel(new RankModel());
		RegisterModel(new SnakeModel());
		RegisterModel(new ActivityModel());
		RegisterModel(new PaymentModel());
		RegisterModel(new StaticDataModel());
		RegisterModel(new StoreModel());
	}

	// Each model's NAME is its class name.
	private void RegisterModel(Model model)
	{
		mModelDic[model.GetType().Name] = model;
	}

	public Model RetrieveModel(string name)
	{
		Model model;
		mModelDic.TryGetValue(name, out model);
		return model;
	}

	public void RegisterResponder(INoticeResponder responder)
	{
		foreach (string type in responder.NotificationList())
		{
			List<INoticeResponder> list;
			if (!mResponderDic.TryGetValue(type, out list))
			{
				list = new List<INoticeResponder>();
				mResponderDic[type] = list;
			}
			if (!list.Contains(responder))
			{
				list.Add(responder);
			}
		}
	}

	public void RemoveResponder(INoticeResponder responder)
	{
		foreach (List<INoticeResponder> list in mResponderDic.Values)
		{
			list.Remove(responder);
		}
	}

	/// <summary>
	/// Responders registered while the notice is handed out get the next one; one removed meanwhile gets it no more.
	/// </summary>
	public void SendNotification(string type, object body = null)
	{
		List<INoticeResponder> list;
		if (!mResponderDic.TryGetValue(type, out list) || list.Count == 0)
		{
			return;
		}
		INotification note = new Notification(type, body);
		foreach (INoticeResponder responder in list.ToArray())
		{
			if (list.Contains(responder))
			{
				responder.NotifyHandler(note);
			}
		}
	}
}
