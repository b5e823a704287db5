/*
 * Shows the end-of-round popup for a standalone snake battle and wires up its three buttons. Awake
 * fetches InfoModel and SnakeModel from the facade and attaches the click handlers. OnShow lays
 * out the buttons by the share flag and reads a Hashtable holding the snake record and the battle
 * mediator. It then fills the kill, weight and title labels and sends the weight to
 * SnakeModel.DoDanjiRecordAsk. Restart hands off to that mediator, while back asks for
 * confirmation before switching to the main UI, and both close the popup by its window name.
 */
using System.Collections;
using UnityEngine;

public class StandaloneGameOverPop : GWindow
{
	private StandaloneSnakeBattleViewWinMediator mcontrol;

	public GameObject m_btn_start;

	public GameObject m_btn_back;

	public GameObject m_btn_share;

	public UILabel m_txt_title;

	public UILabel m_txt_weight;

	public UILabel m_txt_kill;

	private InfoModel mInfoModel;

	private SnakeModel mSnakeModel;

	/// <summary>
	/// The start button sits at x=180 beside the share button when sharing is on, else at x=0.
	/// </summary>
	private Vector2 openVec = new Vector2(180f, -200f);

	private Vector2 notopenVec = new Vector2(0f, -200f);

	private int weight;

	private void Awake()
	{
		this.mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
		this.mSnakeModel = (Common.facade.RetrieveModel("SnakeModel") as SnakeModel);
		UIEventListener.Get(this.m_btn_start).onClick = new UIEventListener.VoidDelegate(this.onStartClick);
		UIEventListener.Get(this.m_btn_share).onClick = new UIEventListener.VoidDelegate(this.onShareClick);
		UIEventListener.Get(this.m_btn_back).onClick = new UIEventListener.VoidDelegate(this.onBackClick);
	}

	private void onStartClick(GameObject go)
	{
		// mcontrol is set only from OnShow's data, so OnShow must first have run with a Hashtable.
		this.mcontrol.restartGame();
		Common.ui.ClosePopUpWinByName(this.winName);
	}

	private void onBackClick(GameObject go)
	{
		Alert.ShowAlert(new Alert.AlertResultHandler(this.callQuitBack), Lang.Get("quit_battle_tip"), false, false, true);
	}

	private void callQuitBack(int isOk)
	{
		// Only a result of 1 leaves the battle; any other result keeps the popup open.
		if (isOk == 1)
		{
			Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, false);
			Common.ui.ClosePopUpWinByName(this.winName);
		}
	}

	private void onShareClick(GameObject go)
	{
		string val = MyTools.WeightFormat(this.weight);
		string text = string.Format(StaticDataModel.mStaticShareDescDic[6], val);
	}

	public override void OnShow(object data = null)
	{
		this.m_btn_share.SetActive(Common.isOpenShare);
		if (Common.isOpenShare)
		{
			this.m_btn_start.transform.localPosition = this.openVec;
		}
		else
		{
			this.m_btn_start.transform.localPosition = this.notopenVec;
		}
		if (data != null)
		{
			Hashtable hashtable = data as Hashtable;
			StandaloneSnakeVO standaloneSnakeVO = hashtable["snakevo"] as StandaloneSnakeVO;
			this.mcontrol = (hashtable["mcontrol"] as StandaloneSnakeBattleViewWinMediator);
			this.m_txt_kill.text = standaloneSnakeVO.killnum.ToString();
			// The cast truncates maxlen, so 152.9 becomes 152, and this stored value also feeds
			// the share text.
			this.weight = (int)standaloneSnakeVO.maxlen;
			this.m_txt_weight.text = MyTools.WeightFormat(this.weight);
			// An empty killnick selects the self-death tip; otherwise the nick, passed through
			// MyTools.initMsg, fills the eat tip.
			if (standaloneSnakeVO.killnick == string.Empty)
			{
				this.m_txt_title.text = Lang.Get("player_killself_tip");
			}
			else
			{
				this.m_txt_title.text = Lang.Get("player_eat_tip", new object[]
				{
					MyTools.initMsg(standaloneSnakeVO.killnick)
				});
			}
			this.mSnakeModel.DoDanjiRecordAsk(this.weight);
		}
	}

	public override void OnHide()
	{
	}
}
