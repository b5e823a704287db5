/*
 * Checks the client against a remote version file at startup, downloads any newer resource
 * packages, and then serves resources either from those packages or from the built-in Resources
 * folder. StartPreLoad runs CheckAndUpdate, which copies the version file's fields into Common and
 * downloads a registry bundle. ParseRegistry fills mResDic with every listed resource and puts a
 * null placeholder in mBundlsDic for each resource version newer than the client's; CheckAndUpdate
 * then swaps each placeholder for a downloaded package. Later, the Get* methods go through resLoad
 * or resLoadSprite, which look up the registry key and load from the matching package, otherwise
 * from Resources. Outcomes reach callers through OnResLoaded callbacks, and preload results go out
 * as notifications such as "pre_load_succ" or "network_error".
 */
using UnityEngine;
using LitJson;
using Game.FrameWork.Interfaces;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using Game.FrameWork;
using System;
using Ionic.Zlib;


/// <summary>
/// The class only sends notifications through Common.facade; the list it hands to the notification
/// system is empty and NotifyHandler has no body.
/// </summary>
public class AssetsManager : MonoBehaviour, INoticeResponder {

    public bool isBattleTest = false;
    /// <summary>
    /// When true, CheckAndUpdate reports success at once with no network traffic, and _resLoad and
    /// _resLoadSprite read straight from Resources.
    /// </summary>
    public bool isEditorTest = false;

    /// <summary>
    /// Static, so it is shared by every instance; it stays empty until some AssetsManager runs
    /// Awake.
    /// </summary>
    public static string csvpath = string.Empty;
    void Awake()
    {
        // The directory is created here so later writes under csvpath find it in place.
        csvpath = Application.persistentDataPath + "/CSVFile/";
        MyTools.createFileDirectory(csvpath);
    }
	/// <summary>
	/// Example: PkgName(3, 7) returns "pkg_android_3_7.pkg"; the platform part is fixed in the
	/// code.
	/// </summary>
	public static string PkgName(int verint, int resint)
	{
		string name = "pkg_";
		name += "android_";
		// The compound assignment returns the value just assigned, so the full name is returned.
		return name += (verint + "_" + resint + ".pkg");
	}
	
	/// <summary>
	/// Example: RegistryName(3, 7) returns "registry_android_3_7.pkg".
	/// </summary>
	public static string RegistryName(int verint, int resver)
	{
		string name = "registry";
		name += "_android";
		string rName = name + "_" + verint + "_" + resver;
		return rName += ".pkg";
	}
	
	/// <summary>
	/// Rebuilt on every read from ClientInfo.Instance, giving
	/// "clientver_android-&lt;channelId&gt;_&lt;ToMarkInt of client version&gt;.txt".
	/// </summary>
	public static string VerCheckName
	{
		get
		{
			string verfile = "clientver";
            verfile += "_android-" + ClientInfo.Instance.channelId;
			verfile += "_" + ClientInfo.Instance.version.ToMarkInt();
			return verfile += ".txt";
		}
	}
    private IList<string> _noticeList =  new string[0];
    /// <summary>
    /// These three paths are compared in localLoad, so only these prefabs have their loaded asset
    /// cached.
    /// </summary>
    private string snakeNodeResName = "UI/Snake/SnakeNodeItem";
    private string snakeItemResName = "UI/Snake/SnakeItem";
    private string snakeFoodItemResName = "UI/Snake/SnakeFoodItem";
    /// <summary>
    /// Keyed by a registry entry's path + "_" + type string. _resLoad builds the same key from
    /// "Assets/Resources/" + name + "_" + the System.Type, whose string form is the full type name,
    /// for example "UnityEngine.Texture2D". Registry type strings must therefore match that form.
    /// </summary>
    private Dictionary<string, ResUnit> mResDic = new Dictionary<string, ResUnit>();
    /// <summary>
    /// Keyed by resource version. A key present here means resources of that version must come from
    /// a package; an absent key means the built-in copy is current. Values stay null until
    /// CheckAndUpdate stores the downloaded bundle.
    /// </summary>
    private Dictionary<int, AssetBundle> mBundlsDic = new Dictionary<int, AssetBundle>();
    /// <summary>
    /// Caches the parsed SkinSpriteJsonVO per atlas path, so the atlas text is parsed once.
    /// localLoadSprite, localLoadSpriteVer and _resLoadSprite share it, so whichever parses first
    /// is reused by the others.
    /// </summary>
    private Dictionary<string, object> jsonData = new Dictionary<string, object>();
    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {

    }

    /// <summary>
    /// Needs an active MonoBehaviour to run the coroutine; the result arrives only as a
    /// notification.
    /// </summary>
    public void StartPreLoad()
    {
        StartCoroutine(CheckAndUpdate());
    }

   

    private IEnumerator CheckAndUpdate()
    {
        if (isEditorTest)
        {
            Common.facade.SendNotification("pre_load_succ");
            yield break;
        }
        // While the jjios flag is set, waits one frame per pass until jj_ios_user_info is no
        // longer empty; with the flag off the loop exits at once.
        while (Common.is_use_jjios_account)
        {
            if (string.Equals(JJIOSAccountVO.jj_ios_user_info, string.Empty))
            {
                yield return null;
            }
            else
            {
                break;
            }
        }
        string checkverurl =string.Empty;
        checkverurl = Common.resTxtHost + VerCheckName + "?" + MyTools.GMT();
        WWW www = new WWW(checkverurl);
        yield return www;
        // On any request error, "network_error" is sent without a message and Common keeps its
        // earlier values.
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log(www.error);
            Common.facade.SendNotification("network_error");
            yield break;
        }
        Debug.Log(www.text);
        JsonData verjson = JsonMapper.ToObject(new JsonReader(www.text));
        // This has to run before the version check below, because that check and every later URL
        // read the Common fields set here, including resHost.
        setConfigsFromVerconfig(verjson);

        // Any nonzero result from isBiggerThan is treated as a mismatch and ends preload with
        // "client_force_update". When force_update is 2 the check is skipped here, and the forced
        // update is sent after the packages have been downloaded.
        if(ClientInfo.Instance.version.isBiggerThan(Common.remoteVersion) != 0 &&Common.isShowUpdate != 2)
        {
            Common.facade.SendNotification("client_force_update");
            yield break;
        }
        //下载更新版本资源对比文件
        string registryName = RegistryName(Common.remoteVersion.ToMarkInt(), Common.remoteResVersion);
        Debug.Log(Caching.IsVersionCached(registryName, 1) + "+++++++++++++++++++" + registryName);
        // The cache version is always 1; the registry name carries both remote versions, so a new
        // remote version gives a different URL.
        www = WWW.LoadFromCacheOrDownload(Common.resHost + registryName, 1);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Common.facade.SendNotification("network_error", registryName + "资源比对文件更新出错,请稍后再试");
            Debug.Log("无法加载 " +registryName + www.error + ":" + www.url);
            yield break;
        }
        AssetBundle registryBundle = www.assetBundle;
        // The registry bundle must hold a TextAsset named "registry" containing the JSON that
        // ParseRegistry reads.
        TextAsset registry = registryBundle.Load("registry", typeof(TextAsset)) as TextAsset;
        // The bundle is unloaded with true on both branches, since the registry text is needed
        // only while ParseRegistry runs.
        if (!ParseRegistry(registry.text))
        {
            registryBundle.Unload(true);
            Common.facade.SendNotification("network_error", "资源比对发生错误，请稍后重试");
            yield break;
        }
        else
        {
            registryBundle.Unload(true);
        }

        Debug.Log("加载资源列表成功, 共有资源：" + mResDic.Count + "个, 需要更新 " + mBundlsDic.Count + " 个包");
        // Downloaded bundles are collected in temp because assigning into mBundlsDic while
        // enumerating its Keys would invalidate the enumerator.
        Dictionary<int, AssetBundle> temp = new Dictionary<int, AssetBundle>();
        //只实例化需要下载的包
        foreach (int pkgVersion in mBundlsDic.Keys)
        {


            // The package name uses the client's version together with the resource version key.
            // Example: client ToMarkInt 3 and resource version 7 give resHost +
            // "pkg_android_3_7.pkg".
            int verInt = ClientInfo.Instance.version.ToMarkInt();
            Debug.Log("开始加载补丁：" + PkgName(verInt, pkgVersion));
            //资源包从CND下载
			www = WWW.LoadFromCacheOrDownload(Common.resHost + PkgName(verInt, pkgVersion), 1);
			Debug.Log("正在加载补丁：" + Common.resHost + PkgName(verInt, pkgVersion));

            // Polls every frame and shows progress; a progress of 0.42 displays "(42/100)".
            while (!www.isDone)
            {
                Common.ui.PreLoadInfo.text = "(" + (int)(www.progress * 100) + "/100)";
                yield return null;
            }
            // The first failed package stops the coroutine before the merge below, so mBundlsDic
            // keeps null for every version.
            if (!string.IsNullOrEmpty(www.error))
            {
                Common.facade.SendNotification("network_error", "资源更新出错,请稍后再试：" + PkgName(verInt, pkgVersion));
                Debug.Log("更新补丁失败：" + PkgName(verInt, pkgVersion) + "/" + www.error + ":" + www.url);
                yield break;
            }
            Common.ui.PreLoadInfo.text = "(100/100)";
            Debug.Log("补丁：" + pkgVersion + "加载完成");
            temp[pkgVersion] = www.assetBundle;
        }

        foreach (int t in temp.Keys)
        {
            mBundlsDic[t] = temp[t];
        }
        temp.Clear();
        //强制更新
        if(Common.isShowUpdate == 2)
        {
            Common.facade.SendNotification("client_force_update");
            yield break;
        }
        // Reached only when the registry matched and every needed package downloaded without
        // error.
        Common.facade.SendNotification("pre_load_succ");

    }

    //根据配置表中的内容来进行判断
    private void setConfigsFromVerconfig(JsonData verjson)
    {



        // Every key is read unconditionally, and each cast assumes the key exists with the JSON
        // type shown.
        Common.remoteVersion = new GameVerStruct(verjson["ver"].ToString());
        Common.remoteResVersion = (int)verjson["resVer"];
        Common.host = (string)verjson["host"];
        Common.port = (int)verjson["port"];

        // The last-used server starts out as the server named in the version file.
        Common.lastIP = Common.host;
        Common.lastPort = Common.port;




        // For these flags, only the value 1 turns the feature on; any other value turns it off.
        Common.isOpenWPIAP = (int)verjson["wpiap"] == 1?true:false; ;//WPIAP特殊处理 1 是高 2低
        Common.isOpenIOSIAP = (int)verjson["iosiap"] == 1 ? true : false;
        Common.isOpenAndroidPay = (int)verjson["alipay"] == 1 ? true : false;
        Common.appStoreUrl = (string)verjson["appurl"];//跳转地址
        Common.client_force_update = (string)verjson["update_tip"];//强制更新提示语
        Common.isOpenShare = (int)verjson["open_share"] == 1 ? true : false;//开启第三方平台分享
        Common.isOpenStar = (int)verjson["open_star"] == 1 ? true : false;
        // Kept as the raw number, because CheckAndUpdate compares it with 2 in two places.
        Common.isShowUpdate = (int)verjson["force_update"];//1不强制更新 2强制更新
        Common.isShowNotice = (int)verjson["open_notice"] == 1 ? true : false;//1显示公告 2不显示公告
        Common.isShowWeiBo = (int)verjson["open_weibo"] == 1 ? true : false;//是否显示微博
        Common.isAppAuditing = (int)verjson["auditing"] == 1 ? true : false;//审核中

        Common.photoQuality = (int)verjson["phote_quality"];//头像质量压缩比
        Common.photoWidth = (int)verjson["phote_w"];//头像宽度
        Common.photosmall = (int)verjson["phote_small_w"];
        Common.tPhotoWidth = (int)verjson["phote_team_w"];//团队头像宽度
        Common.downloadName = (string)verjson["download_name"];//当前游戏下载名
        Common.downloadSize = (string)verjson["download_size"];//游戏下载大小
        Common.AccessAppId = (int)verjson["access_appid"];//第三方数据载入appid(百度为凡例)
        Common.AccessBucket = (string)verjson["access_bucket"];//百度分享bucket名字
        Common.errLogUrl = (string)verjson["errlog_url"];//错误码链接

        Common.wwwHost = (string)verjson["plat_www_url"];//获取码接收的平台ID
        Common.qq_qun = (string)verjson["qq_qun"];//玩家QQ群
        Common.downloadUrl = (string)verjson["downloadurl"];//下载链接(该链接为最新版链接)
        Common.webSite = (string)verjson["web_site"];//网站地址
        Common.isOpenFree = (int)verjson["open_free"] == 1 ? true : false;//是否开放免费蛇点
        Common.isShowCHXQ = (int)verjson["show_chxq"] == 1 ? true : false;
        Common.isShowSignByRmb = (int)verjson["show_sign_rmb"] == 1 ? true : false;
        // Sets the base URL that CheckAndUpdate uses for the registry and package downloads that
        // follow.
        Common.resHost = (string)verjson["res_host"];

		JJIOSAccountVO.jj_ios_phone = (string)verjson["jj_ios_phone"];
    }

    #region 资源管理
    /// <summary>
    /// 解析确定需要哪些资源
    /// 只有在客户端版本和资源版本等于服务器时执行,否则返回false
    /// </summary>
    /// <param name="registryContent"></param>
    private bool ParseRegistry(string registryContent)
    {

        // Both dictionaries are cleared first, so a repeated preload starts empty; if the check
        // below fails they stay empty and every later load falls back to Resources.
        mResDic.Clear();
        mBundlsDic.Clear();
        JsonData registryJson = JsonMapper.ToObject(new JsonReader(registryContent));
        // The expected JSON shape is [versionString, resVersion, [[path, version, type], ...]].
        GameVerStruct regVer = new GameVerStruct((string)registryJson[0]);
        int regResVer = (int)registryJson[1];
        // The registry must match exactly the remote client and resource versions just read from
        // the version file; otherwise nothing is recorded.
        if ((Common.remoteVersion.isBiggerThan(regVer) != 0) || (Common.remoteResVersion != regResVer))
        {
            return false;
        }
        JsonData resArray = registryJson[2];
        for (int i = 0; i < resArray.Count; ++i)
        {
            ResUnit tempRes = new ResUnit();
            tempRes.clearPath = (string)resArray[i][0];
            tempRes.version = (int)resArray[i][1];
            tempRes.type = (string)resArray[i][2];
            string fullName = tempRes.clearPath + "_" + tempRes.type;
            // A second entry with the same path and type makes Dictionary.Add throw
            // ArgumentException.
            mResDic.Add(fullName, tempRes);
            // Example: with a client resVersion of 6, an entry at version 7 adds key 7 and an
            // entry at version 5 adds nothing. Many resources can share one package per version.
            if (tempRes.version > ClientInfo.Instance.resVersion)
            {
                mBundlsDic[tempRes.version] = null;
            }
        }
        registryJson.Clear();
        return true;

    }

    /// <summary>
    /// localLoad instantiates GameObject assets when no type is given, so a new instance is
    /// parented at the local origin.
    /// </summary>
    public GameObject AddChildLocal(GameObject parent, string resName)
    {
        GameObject temp = localLoad(resName, null) as GameObject;
        AddChild(parent, temp);

        return temp;
    }

    public GameObject AddChild(GameObject parent, GameObject go)
    {
        return AddChild(parent, go, Vector3.zero);
    }

    public GameObject AddChildLocalBattle(GameObject parent, string resName)
    {
        GameObject prefab = localLoad(resName, null) as GameObject;

        return AddChildBattle(parent, prefab);
    }

    /// <summary>
    /// Parents, zeroes the position, resets the scale and copies the layer, with no panel depth or
    /// render-queue changes. A null go or parent returns go untouched.
    /// </summary>
    public GameObject AddChildBattle(GameObject parent, GameObject go)
    {
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>
    /// Same steps as AddChildBattle.
    /// </summary>
    public GameObject AddChildNotWindows(GameObject parent, GameObject go)
    {
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
    /// <summary>
    /// Loads and instantiates a window, placing its root panel one depth step above the parent's
    /// panels.
    /// </summary>
    public GameObject popWinAddChildLocal(GameObject parent, string resName)
    {
        GameObject temp = localLoad(resName, null) as GameObject;
        int depth = 0;
        if (temp != null && parent != null)
        {

            depth = MyTools.CalculateNextUIPanelDepth(parent);
            Transform t = temp.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            temp.layer = parent.layer;
        }
        if (temp.GetComponent<GWindow>() != null)
        {
            UIPanel tempPanel = temp.GetComponent<UIPanel>();
            if (tempPanel != null)
            {
                tempPanel.depth = depth;
                tempPanel.sortingOrder = depth;
            }
            //动态改变层级
            UIPanel[] panels = temp.GetComponentsInChildren<UIPanel>();
            for (int i = 0; i < panels.Length; i++)
            {
                depth = MyTools.CalculateNextUIPanelDepth(temp);
                panels[i].depth = depth;
                panels[i].sortingOrder = depth;
            }
        }

        return temp;
    }

    /// <summary>
    /// Parents go at pos. An object carrying GWindow is returned right after parenting; other
    /// objects only get render-queue changes when they contain panels and sit under a GWindow.
    /// </summary>
    public GameObject AddChild(GameObject parent, GameObject go, Vector3 pos)
    {
        int depth = 0;
        if (go != null && parent != null)
        {

            depth = MyTools.CalculateNextUIPanelDepth(parent);
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = pos;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        if (go.GetComponent<GWindow>() != null)
        {
            return go;
        }
        GWindow window = NGUITools.FindInParents<GWindow>(parent);
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
        if (panels.Length > 0 && window != null)
        {
            int startRenderQueue = 0;
            if (window.winType == GWindow.GWinType.MyCouponWindow)
            {
                startRenderQueue = 3500;
            }
            else
            {
                startRenderQueue = 2900;
            }
            // Each panel is set to StartAt mode and then gets 600 added to its
            // startingRenderQueue, so 3000 becomes 3600. Calling this again on the same object
            // adds another 600.
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].renderQueue = UIPanel.RenderQueue.StartAt;
                if (panels[i].renderQueue == UIPanel.RenderQueue.Automatic)
                {
                    panels[i].startingRenderQueue = 3500;
                }
                else
                {
                    panels[i].startingRenderQueue += 600;
                }
            }
        }
        return go;
    }

    /// <summary>
    /// Index 0, the first panel found, which is the root's own panel if the root has one, is left
    /// unchanged. Each other panel is shifted by adjustment, and the method returns the smallest
    /// new depth, or int.MaxValue when there are fewer than two panels. Example: depths [0,5,3]
    /// with adjustment 10 become [0,15,13], and 13 is returned.
    /// </summary>
    public static int AdjustPanelsDepth(GameObject go, int adjustment)
    {
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
        int chiDepth = 0;
        int minDepth = int.MaxValue;
        for (int i = 1; i < panels.Length; ++i)
        {
            chiDepth = panels[i].depth + adjustment;

            panels[i].depth = panels[i].depth + adjustment;
            panels[i].sortingOrder = panels[i].depth;
            if (minDepth >= panels[i].depth)
            {
                minDepth = chiDepth;
            }
        }
        return minDepth;
    }

    public GameObject AddChildLocal(GameObject parent, string resName, Vector3 pos)
    {
        GameObject temp = localLoad(resName, null) as GameObject;
        return AddChild(parent, temp, pos);
    }

    /// <summary>
    /// Hold the loaded prefab assets, not instances; a failed load stores null, and the next call
    /// loads again.
    /// </summary>
    UnityEngine.Object snakeNode = null;
    UnityEngine.Object snakeItem = null;
    UnityEngine.Object snakeFoodItem = null;
    /// <summary>
    /// Cache hits for the snake prefabs do not check type. Any missing resource is replaced by
    /// "Img/none/none". With a null type, GameObjects are instantiated; with a type given, the raw
    /// asset is returned.
    /// </summary>
    public UnityEngine.Object localLoad(string name, System.Type type = null)
    {
        UnityEngine.Object res = null;
        if (name == snakeNodeResName && snakeNode != null)
        {
            res = snakeNode;
        }
        else if (name == snakeItemResName && snakeItem != null)
        {
            res = snakeItem;
        }
        else if (name == snakeFoodItemResName && snakeFoodItem != null)
        {
            res = snakeFoodItem;
        }
        else if (type == null)
        {
            res = Resources.Load(name);
            if (name == snakeNodeResName)
            {
                snakeNode = res;
            }
            if (name == snakeItemResName)
            {
                snakeItem = res;
            }
            if (name == snakeFoodItemResName)
            {
                snakeFoodItem = res;
            }
        }
        else
        {
            res = Resources.Load(name, type);
            if (name == snakeNodeResName)
            {
                snakeNode = res;
            }
            if (name == snakeItemResName)
            {
                snakeItem = res;
            }
            if (name == snakeFoodItemResName)
            {
                snakeFoodItem = res;
            }
        }
        if (res == null)
        {
            res = Resources.Load("Img/none/none");
        }
        // Only untyped loads are instantiated, so the _resLoad fallbacks, which pass null, give
        // callers a fresh instance, the same as the package path.
        if (res is GameObject && null == type)
            return GameObject.Instantiate(res);
        return res;
    }

    /// <summary>
    /// Only the "Img/snakeskin/snakeskin" atlas is handled; any other resname, or a frame missing
    /// from the atlas, returns null.
    /// </summary>
    public Sprite localLoadSprite(string resname, string filename)
    {
        Texture2D tex = Resources.Load(resname) as Texture2D;
        if (tex != null && resname == "Img/snakeskin/snakeskin")
        {

            SkinSpriteJsonVO skin = null;
            if (jsonData.ContainsKey(resname)== true)
            {
                skin = jsonData[resname] as SkinSpriteJsonVO;
            }else{
                 // The frame table sits beside the texture as a TextAsset at the same path plus
                 // "_txt".
                 TextAsset textAsset = Resources.Load(resname + "_txt") as TextAsset;
                 skin = SkinSpriteJsonVO.Parse(textAsset.text);
                 jsonData[resname] = skin;
            }
            if (skin.skinNodeDic.ContainsKey(filename))
            {
                SkinNodeSpriteVO nodeskin = skin.skinNodeDic[filename];
                Rect rec = new Rect(nodeskin.x, nodeskin.y, nodeskin.w, nodeskin.h);

                // The pivot is the centre moved by the frame's offset: off_x 0.1 gives 0.6.
                Vector2 pivot = new Vector2(0.5f + nodeskin.off_x, 0.5f + nodeskin.off_y);
                // sourceW is passed as pixels per unit, so a frame one source-width wide spans one
                // world unit; for example, 128 gives 128 pixels per unit.
                Sprite sprite = Sprite.Create(tex, rec, pivot, nodeskin.sourceW);
                sprite.name = filename;
                return sprite;
            }


        }
        return null;
    }

    /// <summary>
    /// Same lookup as localLoadSprite, but returns only the pivot; Vector2.zero means the atlas or
    /// the frame was not found.
    /// </summary>
    public Vector2 localLoadSpriteVer(string resname, string filename)
    {
        Texture2D tex = Resources.Load(resname) as Texture2D;
        if (tex != null && resname == "Img/snakeskin/snakeskin")
        {

            SkinSpriteJsonVO skin = null;
            if (jsonData.ContainsKey(resname) == true)
            {
                skin = jsonData[resname] as SkinSpriteJsonVO;
            }
            else
            {
                TextAsset textAsset = Resources.Load(resname + "_txt") as TextAsset;
                skin = SkinSpriteJsonVO.Parse(textAsset.text);
                jsonData[resname] = skin;
            }
            if (skin.skinNodeDic.ContainsKey(filename))
            {
                SkinNodeSpriteVO nodeskin = skin.skinNodeDic[filename];
                Rect rec = new Rect(nodeskin.x, nodeskin.y, nodeskin.w, nodeskin.h);

                Vector2 pivot = new Vector2(0.5f + nodeskin.off_x, 0.5f + nodeskin.off_y);
                return pivot;
            }


        }
        return Vector2.zero;
    }

    public delegate void OnResLoaded(UnityEngine.Object asset);

    public delegate void OnGOLoaded(GameObject go);

    /// <summary>
    /// Set before and cleared after a package Load; a loader that finds it set waits one frame per
    /// pass until it clears or the callback target becomes null.
    /// </summary>
    private bool m_resLoading;
    private void resLoad(string resName, System.Type type, OnResLoaded call)
    {
        // A coroutine runs synchronously until its first yield, and most paths in _resLoad never
        // yield, so the callback can fire before this method returns.
        StartCoroutine(_resLoad(resName, type, call));
    }

    private void resLoadSprite(string resName,string filename, System.Type type, OnResLoaded call)
    {
        StartCoroutine(_resLoadSprite(resName, filename, type, call));
    }

    Dictionary<string, Texture2D> textureTempDic = new Dictionary<string, Texture2D>();
    private IEnumerator _resLoad(string resName, System.Type type, OnResLoaded call)
    {

        if (isEditorTest)
        {
            call(localLoad(resName, null));
            yield break;
        }


        // Example: GetItemId(5) gives the key "Assets/Resources/Img/item/5_UnityEngine.Texture2D".
        string fullName = "Assets/Resources/" + resName;
        ResUnit res = null;
        string fullDicName = fullName + "_" + type;
        // Stops without a callback when the callback's target reports the string "null".
        if(call.Target.ToString() == "null")
        {
            yield break;
        }
        if (mResDic.ContainsKey(fullDicName))
        {
            res = mResDic[fullDicName];
            // The resource is not newer than the client's built-in resources, so the Resources
            // copy is used.
            if (!mBundlsDic.ContainsKey(res.version))
            {
                if (call.Target.ToString() == "null")
                {
                    yield break;
                }
                call(localLoad(resName, null));
                yield break;
            }
            if (m_resLoading)
            {
                while (m_resLoading)
                {
                    if (call.Target == null)
                    {
                        yield break;
                    }
                    yield return 1;
                }
                m_resLoading = true;
            }
            m_resLoading = true;
            AssetBundle assetBundle = mBundlsDic[res.version];
            // Loads by full asset path and requested type from the package registered for this
            // resource's version.
            UnityEngine.Object asset = assetBundle.Load(fullName, type);
            m_resLoading = false;
            if (call != null && call.Target.ToString() != "null")
            {
                if (asset is  GameObject)
                {
                  
                    // GameObjects are instantiated, so each caller owns its own copy.
                    call(GameObject.Instantiate(asset));
                }
                else
                {
                   
                    call(asset);
                }
            }
        }
        else
        {
            // Reached when the resource is not in the registry, including when preload never
            // filled mResDic.
            call(localLoad(resName, null));
            Debug.Log("无法获取资源: " + fullDicName);

            Debug.LogWarning("无法获取资源: " + fullDicName);
        }
    }

    /// <summary>
    /// Follows the same routing as _resLoad but builds a Sprite from an atlas texture.
    /// GetSnakeSkinId passes Texture2D, so the key ends in "_UnityEngine.Texture2D".
    /// </summary>
    private IEnumerator _resLoadSprite(string resName, string filename, System.Type type, OnResLoaded call)
    {

        if (isEditorTest)
        {
            call(localLoadSprite(resName, filename));
            yield break;
        }
        

        string fullName = "Assets/Resources/" + resName;
        ResUnit res = null;
        string fullDicName = fullName + "_" + type;
        if (call.Target.ToString() == "null")
        {
            yield break;
        }
        if (mResDic.ContainsKey(fullDicName))
        {
            res = mResDic[fullDicName];
            if (!mBundlsDic.ContainsKey(res.version))
            {
                if (call.Target.ToString() == "null")
                {
                    yield break;
                }
                call(localLoadSprite(resName, filename));
                yield break;
            }
            if (m_resLoading)
            {
                while (m_resLoading)
                {
                    if (call.Target == null)
                    {
                        yield break;
                    }
                    yield return 1;
                }
                m_resLoading = true;
            }
            m_resLoading = true;
            AssetBundle assetBundle = mBundlsDic[res.version];
            Texture2D tex = assetBundle.Load(fullName, typeof(Texture2D)) as Texture2D;
            if (tex)
            {
                if (resName == "Img/snakeskin/snakeskin")
                {
                    SkinSpriteJsonVO skin = null;
                    if (jsonData.ContainsKey(resName) == true)
                    {
                        skin = jsonData[resName] as SkinSpriteJsonVO;
                    }
                    else
                    {
                        // A table parsed from the package is cached under resName in jsonData,
                        // which localLoadSprite also reads, so built-in sprite loads then use the
                        // package's frame table.
                        TextAsset textAsset = assetBundle.Load(fullName + "_txt", typeof(TextAsset)) as TextAsset;
                        skin = SkinSpriteJsonVO.Parse(textAsset.text);
                        jsonData[resName] = skin;
                    }
                    if (skin.skinNodeDic.ContainsKey(filename))
                    {
                        SkinNodeSpriteVO nodeskin = skin.skinNodeDic[filename];
                        Rect rec = new Rect(nodeskin.x, nodeskin.y, nodeskin.w, nodeskin.h);

                        Vector2 pivot = new Vector2(0.5f + nodeskin.off_x, 0.5f + nodeskin.off_y);
                        Sprite sprite = Sprite.Create(tex, rec, pivot, nodeskin.sourceW);
                        sprite.name = filename;
                        call(sprite);
                    }
                    else
                    {
                        // A frame absent from the package's table is looked up in the built-in
                        // atlas instead.
                        call(localLoadSprite(resName, filename));
                    }

                }
            }
            else
            {
                call(localLoadSprite(resName, filename));
            }
            m_resLoading = false;
        }
        else
        {
            call(localLoadSprite(resName, filename));
            Debug.Log("无法获取资源: " + fullDicName);

            Debug.LogWarning("无法获取资源: " + fullDicName);
        }
    }

    /// <summary>
    /// Each wrapper only chooses a Resources-relative path and the type that forms part of the
    /// registry key; the result arrives through _Call.
    /// </summary>
    public void GetSeasonId(int _ID, OnResLoaded _Call)
    {
        resLoad("Season/Season_" + _ID, typeof(GameObject), _Call);
    }
    public void GetSeasonInfo(OnResLoaded _Call)
    {
        resLoad("Season/SeasonInfo", typeof(GameObject), _Call);
    }
    public void GetHeadPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/head/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetTeamInfo(OnResLoaded _Call)
    {
        resLoad("Team/TeamInfo", typeof(GameObject), _Call);
    }
    public void GetTeamTaskInfo(OnResLoaded _Call)
    {
        resLoad("Team/TeamTaskInfo", typeof(GameObject), _Call);
    }
    public void GetHeadIconPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/headicon/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetHeadKuang(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/kuang/kuang_" + _ID, typeof(Texture2D), _Call);
    }

    /// <summary>
    /// Here _ID is a frame name inside the snakeskin atlas, not part of a path.
    /// </summary>
    public void GetSnakeSkinId(string _ID, OnResLoaded _Call)
    {
        resLoadSprite("Img/snakeskin/snakeskin", _ID, typeof(Texture2D), _Call);
    }

    public void GetSnakeSkinDef(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/snakeskin/" + _ID, typeof(Texture2D), _Call);
    }


    public void GetHeadId(int _ID, OnResLoaded _Call)
    {
        resLoad("PicHead/Head_" + _ID, typeof(GameObject), _Call);
    }
    public void GetTailId(int _ID, OnResLoaded _Call)
    {
        resLoad("Tail/" + _ID, typeof(GameObject), _Call);
    }

    public void GetTailUIId(int _ID, OnResLoaded _Call)
    {
        resLoad("TailUI/" + _ID, typeof(GameObject), _Call);
    }
    public void GetHeadUIId(int _ID, OnResLoaded _Call)
    {
        resLoad("PicHeadUI/HeadUI_" + _ID, typeof(GameObject), _Call);
    }
    public void GetSpineAtals(int _ID, OnResLoaded _Call)
    {
        // ".atlas" and ".skel" are part of the resource name, not extensions added by the loader.
        resLoad("Spine/" + _ID + ".atlas", typeof(TextAsset), _Call);
    }
    public void GetSpineJson(int _ID, OnResLoaded _Call)
    {
        resLoad("Spine/" + _ID + ".skel", typeof(TextAsset), _Call);
    }
    public void GetSpineMaterial(int _ID, OnResLoaded _Call)
    {
        resLoad("Spine/" + _ID + "_Material", typeof(Material), _Call);
    }
    public void GetItemId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/item/" + _ID, typeof(Texture2D), _Call);
    }

    public void GetEquipPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/equip/" + _ID , typeof(Texture2D), _Call);
    }
    public void GetBattleSpine(string _ID, OnResLoaded _Call)
    {
        resLoad("Img/battle/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetEquipPicUIId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/equipui/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetSporePicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/spore/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetTailPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/tail/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetSkillPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/skill/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetFoodPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/food/food_" + _ID, typeof(Texture2D), _Call);
    }


    public void GetSnakeFood(OnResLoaded _Call)
    {
        resLoad("Img/food/snakeFood", typeof(Texture2D), _Call);
    }

    /// <summary>
    /// sprite加载
    /// </summary>
    /// <param name="_ID"></param>
    /// <param name="_Call"></param>
    public void GetFoodSpriteId(int _ID, OnResLoaded _Call)
    {
        // Runs synchronously from Resources only, with no package lookup. It loads every sprite in
        // the sheet on each call and passes null if none is named "food_<id>", for example
        // "food_3".
        Sprite[] sprites = Resources.LoadAll<Sprite>("Img/food/battlefood");
        Sprite cc = null;
        for (int i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name == "food_" + _ID)
            {
                cc = sprites[i];
                break;
            }
        }
        _Call(cc);
    }
    public void GetEquipSpriteId(int _ID, OnResLoaded _Call)
    {
        // Same sheet as GetSkillSpriteId, matched with the "equip_" prefix.
        Sprite[] sprites = Resources.LoadAll<Sprite>("Img/equip/battleskill");
        Sprite cc = null;
        for (int i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name == "equip_" + _ID)
            {
                cc = sprites[i];
                break;
            }
        }
        _Call(cc);
    }
    public void GetSkillSpriteId(int _ID, OnResLoaded _Call)
    {
        // Same sheet as GetEquipSpriteId, matched with the "skill_" prefix.
        Sprite[] sprites = Resources.LoadAll<Sprite>("Img/equip/battleskill");
        Sprite cc = null;
        for (int i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name == "skill_" + _ID)
            {
                cc = sprites[i];
                break;
            }
        }
        _Call(cc);
    }

    public void GetCSV(string resName, OnResLoaded call)
    {
        resLoad("CSV/" + resName, typeof(TextAsset), call);
    }
    public AudioClip GetEffectSound(int id)
    {
        // Synchronous and built-in only; an AudioClip is never instantiated, and the
        // "Img/none/none" fallback cast to AudioClip may give null.
        return localLoad("Sound/"+id, null) as AudioClip;
    }
    public void GetBg(string name, OnResLoaded call)
    {
        resLoad("Img/bg/"+name, typeof(Texture2D), call);
    }

    public void GetCountry(string name, OnResLoaded call)
    {
        resLoad("Img/countrys/" + name, typeof(Texture2D), call);
    }
    public void GetUIFx(string name,OnResLoaded call)
    {
        resLoad("Fx/ui_fx_/" + name, typeof(GameObject),call);
    }
    

    public void UnloadUnusedAssets()
    {
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Unloads each downloaded package with true, which also destroys assets loaded from it. Null
    /// placeholders are skipped, and the dictionary entries remain.
    /// </summary>
    public void UnloadAll()
    {
        UnloadUnusedAssets();
        foreach (AssetBundle bundle in mBundlsDic.Values)
        {
            if (bundle != null)
            {
                bundle.Unload(true);
            }
        }
    }
    #endregion
}
