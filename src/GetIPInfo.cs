/*
 * getIP asks a web service for the location of an IP address, and a coroutine waits for the reply.
 * A request error sends GM_NEED_GET_LBS. Otherwise the JSON sets Common.country_id and Common.city
 * and gm_get_ip_succ is sent, even when parsing threw partway.
 */
using LitJson;
using System;
using System.Collections;
using UnityEngine;

public class GetIPInfo : MonoBehaviour
{
	private WWW www;

	private WWWForm form;

	public void getIP(string ip)
	{
		this.www = new WWW("http://ip.taobao.com/service/getIpInfo.php?ip=" + ip);
		base.StartCoroutine(this.WaitForRequest(this.www));
	}

	private IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		if (www.error != null)
		{
			Debug.Log("fail to request..." + www.error);
			Common.facade.SendNotification("GM_NEED_GET_LBS");
		}
		else
		{
			if (www.isDone)
			{
				try
				{
					string result = www.text;
					JsonData jsonData = JsonMapper.ToObject(result);
					Common.country_id = jsonData["data"]["country_id"].ToString();
					// For a country_id other than CN, empty or IANA (US, for example), city takes
					// the country field; otherwise it takes the city field. Either way the
					// localized city_tip text is removed.
					if (Common.country_id != "CN" && Common.country_id != string.Empty && Common.country_id != "IANA")
					{
						Common.city = jsonData["data"]["country"].ToString().Replace(Lang.Get("city_tip"), string.Empty);
					}
					else
					{
						Common.city = jsonData["data"]["city"].ToString().Replace(Lang.Get("city_tip"), string.Empty);
					}
				}
				catch (Exception ee)
				{
					Debug.Log("ee" + ee);
				}
				Common.facade.SendNotification("gm_get_ip_succ");
			}
			yield break;
		}
	}
}
