/*
 * Wait indicator: the spinner appears 0.5 seconds after OnShow, and unless data is false, a
 * 60-second timer sends game_server_timeout.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Game.FrameWork.Interfaces;

public class NetModalWin : GWindow
{
	public GameObject circleAnim;

	void Start () {
		
	}

	void Update () {
		
	}

	IEnumerator showAnim()
	{
		yield return new WaitForSeconds(0.5f);

		circleAnim.SetActive(true);
	}

	public override void OnShow(object data)
	{
		if(data == null){
			data = true;//默认超时关闭
		}

		bool isclose = (bool)data;

		circleAnim.SetActive(false);

		StartCoroutine(showAnim());

		if(isclose){
			// Started by name so that StopCoroutine with the same string in OnHide can cancel it.
			StartCoroutine("hideNetModel");
		}
	}

	public override void OnHide()
	{
		circleAnim.SetActive(false);

		StopCoroutine("hideNetModel");
	}

	IEnumerator hideNetModel()
	{
		//默认超时60秒关闭
		yield return new WaitForSeconds(60);

		Common.facade.SendNotification("game_server_timeout");
	}
}
