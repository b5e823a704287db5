/*
 * Lists one notification name for the notice framework. When that notification arrives, its string
 * body goes into the label as "(n/100)"; for example, the body "42" shows "(42/100)".
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class UpdateAPK : GWindow, INoticeResponder {

	public UILabel m_txt_jd;

	private IList<string> _noticeList = new string[] {
		"gm_upload_apk_progress",
	};

	private static Dictionary<string, int> cl;

	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		switch (note.Type) {
			case "gm_upload_apk_progress":
				OnProgress(note.Body as string);
				break;
		}
	}

	private void OnProgress(string progress) {
		m_txt_jd.text = "(" + progress + "/100)";
	}
}
