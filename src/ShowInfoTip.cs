/*
 * Transient tip that shows the string passed to OnShow and slides it from y 200 to y 100 in 0.1 s.
 * After two seconds it asks the UI manager to close tips. Hiding blanks the text.
 */
using UnityEngine;
using System.Collections;
using Ionic.Zlib;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ShowInfoTip : GWindow {
	
	public UILabel m_txt_msg;

	private string txt_content = string.Empty;

	private Vector3 twsfrom = new Vector3(0f, 200f, 0f);
	private Vector3 twsto = new Vector3(0f, 100f, 0f);
	
	public ShowInfoTip() {
	}
	
	void Awake() {
	}

	IEnumerator waitToCall(float seconds) {
		yield return new WaitForSeconds(seconds);
		Common.ui.CloseTips();
	}
	
	public override void OnShow(System.Object data = null){
		txt_content = data as string;
		m_txt_msg.text = txt_content;
		TweenPosition tp = TweenPosition.Begin(this.gameObject, 0.1f, twsto);
		tp.from = twsfrom;
		StartCoroutine(waitToCall(2f));
	}

	public override void OnHide() {
		txt_content = string.Empty;
		m_txt_msg.text = string.Empty;
	}
}
