using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A snake of the standalone battle, the player's or a robot's; the battle moves it each step.
/// </summary>
public class StandaloneSnakeVO {

	public short snakeId;
	public bool isrobot;
	public RobotStaticVO robotVo;
	public string nick = string.Empty;
	public string addr = string.Empty;
	public string country = string.Empty;
	public int picId;
	public float len;
	public float maxlen;
	public float r;
	public int killnum;
	public string killnick = string.Empty;//吃掉自己的蛇,空为撞墙
	public int rank;
	public float setWudingTick;//出生无敌开始时间
	public bool isShow;//在自己视野内
	public SnakeNodeVO head = new SnakeNodeVO();
	public List<SnakeNodeVO> nodeLists = new List<SnakeNodeVO>();//0为头部,每隔几节一个
	public Vector2 dir = Vector2.zero;
	public Vector2 target_dir = Vector2.zero;
	public Vector2 tempPos = Vector2.zero;//最近一次移动后的头部
	public int headScreenCellId;
}
