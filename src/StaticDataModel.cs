using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using UnityEngine;

/// <summary>
/// The static tables, read from Resources/CSV/&lt;name&gt; (first line: column names, then one row a
/// line; fields may be quoted with ""). LoadAllCsv reads them all and then sends "csvs_load_succ";
/// a table that cannot be read sends "GM_FILE_LOAD_ERR" instead.
/// </summary>
public class StaticDataModel : Model
{
	public new const string NAME = "StaticDataModel";

	public static Dictionary<int, long> mStaticRoleExpDic = new Dictionary<int, long>();//等级->升到该级的经验
	public static Dictionary<int, BallSaticVO> mStaticBallDic = new Dictionary<int, BallSaticVO>();
	public static Dictionary<int, StaticKuangVO> mStaticKuangDic = new Dictionary<int, StaticKuangVO>();
	public static Dictionary<int, SeasonStaticVO> mStaticSeasonDic = new Dictionary<int, SeasonStaticVO>();
	public static Dictionary<int, DailySignStaticVO> mStaticDailySignDic = new Dictionary<int, DailySignStaticVO>();
	public static Dictionary<int, SignCountStaticVO> mStaticSignCountDic = new Dictionary<int, SignCountStaticVO>();
	public static Dictionary<int, BuyCoinStaticVO> mStaticBuyCoinDic = new Dictionary<int, BuyCoinStaticVO>();
	public static Dictionary<int, ItemShopStaticVO> mStaticItemShopDic = new Dictionary<int, ItemShopStaticVO>();
	public static Dictionary<int, RobotStaticVO> mRobotStaticDic = new Dictionary<int, RobotStaticVO>();
	public static Dictionary<int, string> mStaticShareDescDic = new Dictionary<int, string>();//分享文字,string.Format格式
	public static string staticRmbInfo = string.Empty;//免费点券说明,每行一条

	/// <summary>
	/// Each table's file name and what one of its rows fills.
	/// </summary>
	private static readonly Dictionary<string, Action<Dictionary<string, string>>> tables = new Dictionary<string, Action<Dictionary<string, string>>>()
	{
		{ "roleexp", r => mStaticRoleExpDic[int.Parse(r["lv"])] = long.Parse(r["exp"]) },
		{ "ball", r => { BallSaticVO vo = BallSaticVO.Parse(r); mStaticBallDic[vo.id] = vo; } },
		{ "kuang", r => { StaticKuangVO vo = StaticKuangVO.Parse(r); mStaticKuangDic[vo.id] = vo; } },
		{ "season", r => { SeasonStaticVO vo = SeasonStaticVO.Parse(r); mStaticSeasonDic[vo.id] = vo; } },
		{ "dailysign", r => { DailySignStaticVO vo = DailySignStaticVO.Parse(r); mStaticDailySignDic[vo.day] = vo; } },
		{ "signcount", r => { SignCountStaticVO vo = SignCountStaticVO.Parse(r); mStaticSignCountDic[vo.day] = vo; } },
		{ "buycoin", r => { BuyCoinStaticVO vo = BuyCoinStaticVO.Parse(r); mStaticBuyCoinDic[vo.id] = vo; } },
		{ "itemshop", r => { ItemShopStaticVO vo = ItemShopStaticVO.Parse(r); mStaticItemShopDic[vo.id] = vo; } },
		{ "robot", r => { RobotStaticVO vo = RobotStaticVO.Parse(r); mRobotStaticDic[vo.id] = vo; } },
		{ "sharedesc", r => mStaticShareDescDic[int.Parse(r["id"])] = r["desc"] },
		{ "rmbinfo", r => staticRmbInfo += (staticRmbInfo == string.Empty ? string.Empty : "\n") + r["desc"] },
	};

	private int mLeftCount;
	private bool mIsFail;

	public void LoadAllCsv()
	{
		Clear();
		mLeftCount = tables.Count;
		mIsFail = false;
		foreach (string name in tables.Keys)
		{
			string tableName = name;
			Common.res.GetCSV(tableName, asset => onCsvLoaded(tableName, asset as TextAsset));
		}
	}

	private void onCsvLoaded(string name, TextAsset text)
	{
		if (mIsFail)
		{
			return;
		}
		if (text == null)
		{
			Debug.LogError("csv load fail: " + name);
			mIsFail = true;
			Common.facade.SendNotification("GM_FILE_LOAD_ERR");
			return;
		}
		LoadCsv(name, text.text);
		mLeftCount--;
		if (mLeftCount == 0)
		{
			Common.facade.SendNotification("csvs_load_succ");
		}
	}

	private static void Clear()
	{
		mStaticRoleExpDic.Clear();
		mStaticBallDic.Clear();
		mStaticKuangDic.Clear();
		mStaticSeasonDic.Clear();
		mStaticDailySignDic.Clear();
		mStaticSignCountDic.Clear();
		mStaticBuyCoinDic.Clear();
		mStaticItemShopDic.Clear();
		mRobotStaticDic.Clear();
		mStaticShareDescDic.Clear();
		staticRmbInfo = string.Empty;
	}

	/// <summary>
	/// Reads one table's text into its dictionary. A row that does not fit (a missing column, a
	/// number that is not one) is skipped with a warning; returns the number of rows read.
	/// </summary>
	public static int LoadCsv(string name, string text)
	{
		Action<Dictionary<string, string>> fill = tables[name];
		string[] lines = text.Replace("\r", string.Empty).Split('\n');
		List<string> head = SplitLine(lines[0]);
		int count = 0;
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].Trim() == string.Empty)
			{
				continue;
			}
			List<string> fields = SplitLine(lines[i]);
			Dictionary<string, string> row = new Dictionary<string, string>();
			for (int j = 0; j < head.Count && j < fields.Count; j++)
			{
				row[head[j]] = fields[j];
			}
			try
			{
				fill(row);
				count++;
			}
			catch (Exception e)
			{
				Debug.LogWarning("csv " + name + " line " + (i + 1) + " skipped: " + e.Message);
			}
		}
		return count;
	}

	/// <summary>
	/// Splits a CSV line on commas; a quoted field may hold commas, and "" inside it is one quote.
	/// </summary>
	private static List<string> SplitLine(string line)
	{
		List<string> fields = new List<string>();
		System.Text.StringBuilder cur = new System.Text.StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
			{
				cur.Append('"');
				i++;
			}
			else if (c == '"')
			{
				quoted = !quoted;
			}
			else if (c == ',' && !quoted)
			{
				fields.Add(cur.ToString());
				cur.Length = 0;
			}
			else
			{
				cur.Append(c);
			}
		}
		fields.Add(cur.ToString());
		return fields;
	}

	/// <summary>
	/// A ball id's head picture; -1 when the table has no such ball.
	/// </summary>
	public static int changeIdToPicId(int id)
	{
		return mStaticBallDic.ContainsKey(id) ? mStaticBallDic[id].picId : -1;
	}

	/// <summary>
	/// A head frame id's picture; -1 (no frame) when the table has no such frame.
	/// </summary>
	public static int changeKuangIdToPicId(int id)
	{
		return mStaticKuangDic.ContainsKey(id) ? mStaticKuangDic[id].picId : -1;
	}
}
