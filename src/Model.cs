namespace Game.FrameWork.Core
{
	/// <summary>
	/// Base of the game's data models. Each model registers under its NAME in AppFacade.
	/// </summary>
	public class Model
	{
		public const string NAME = "Model";
	}
}
