/// <summary>
/// What this client build is: app version, resource version and sales channel, read once from
/// Resources/ClientInfo (key=value lines).
/// </summary>
public class ClientInfo
{
	private static ClientInfo _instance;

	public GameVerStruct version;
	public int resVersion;
	public string channelId;

	public static ClientInfo Instance
	{
		get
		{
			if (_instance == null)
			{
				var table = Lang.ReadTable("ClientInfo");
				_instance = new ClientInfo();
				_instance.version = new GameVerStruct(table["version"]);
				_instance.resVersion = int.Parse(table["resVersion"]);
				_instance.channelId = table["channelId"];
			}
			return _instance;
		}
	}
}
