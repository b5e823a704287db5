/*
 * Reads the device's GPS position once and turns it into a city name through a reverse-geocoding
 * web request. The city is stored on Common and then a notification is sent. getLbs starts the
 * StartGPS coroutine, which needs this component attached to an active game object. Location
 * services are stopped as soon as a fix is read or the wait fails.
 */
using UnityEngine;
using System;
using System.Collections;
using LitJson;

//Attach this script with game object!
public class LBSService : MonoBehaviour
{
    public static string key = "YOUR_BAIDU_MAP_AK";
    /// <summary>
    /// Built once from key when the class initializes, so assigning key later does not change url.
    /// </summary>
    public static string url = "http://api.map.baidu.com/geocoder/v2/?output=json&ak=" + key;
    private float x, y;


    void Start()
    {
    }

    /// <summary>
    /// 获取lbs
    /// </summary>
    public void getLbs()
    {
        StartCoroutine(StartGPS());
    }

    IEnumerator StartGPS()
    {
        if (Input.location.isEnabledByUser == false)
        {
            Debug.Log("isEnabledByUser value is:" + Input.location.isEnabledByUser
                + " Please turn on the GPS");
            yield break;
        }
        // Accuracy and update distance are both 10 metres. The loop then polls once per second,
        // for up to 20 seconds, while the service is still initializing.
        Input.location.Start(10.0f, 10.0f);
        int maxWait = 20;
        while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0)
        {
            yield return new WaitForSeconds(1);
            maxWait--;
        }
        if (maxWait < 1)
        {
            Debug.Log("Init GPS service time out");
            Input.location.Stop();
            yield break;
        }

        if (Input.location.status == LocationServiceStatus.Failed)
        {
            Debug.Log("Unable to determine device location");
            Input.location.Stop();
            yield return false;
        }
        else
        {
            // Access granted and location value could be retrieved
            x = Input.location.lastData.latitude;
            y = Input.location.lastData.longitude;
            Input.location.Stop();
            // Latitude is held in x and longitude in y, so the query is sent as
            // latitude,longitude.
            WWW www = new WWW(url + "&location=" + x + "," + y);
            yield return www;
            if (www.error != null)
            {
                Debug.Log("fail to request..." + www.error);
            }
            else if (www.isDone)
            {
                string strJson = www.text;
                try
                {
                    JsonData jdata = JsonMapper.ToObject(strJson);
                    // A status other than "0", an empty city or a parse exception caught below all
                    // leave Common unchanged. Each of them still reaches the gm_get_lbs_succ
                    // notification.
                    if (!jdata["status"].ToString().Equals("0"))
                    {
                    }
                    else
                    {
                        string city_str = jdata["result"]["addressComponent"]["city"].ToString().Replace(Lang.Get("city_tip"), string.Empty);
                        if (city_str != string.Empty)
                        {
                            Common.country_id = "CN";
                            Common.city = city_str;
                        }
                    }

                }
                catch (Exception exc)
                {
                    Debug.Log(exc);
                }
                Common.facade.SendNotification("gm_get_lbs_succ");
            }
            yield return new WaitForSeconds(100);
        }
    }
}
