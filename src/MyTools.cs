using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Ionic.Zlib;
using System.Security.Cryptography;
public class MyTools
{
    public MyTools()
    { }
    /// <summary>
    /// 销毁所有子对象
    /// </summary>
    /// <param name="go"></param>
    public static void DestroyChildren(GameObject go)
    {
        while (go.transform.childCount > 0)
        {
            Transform child = go.transform.GetChild(0);
            child.parent = null;
            UnityEngine.Object.Destroy(child.gameObject);
        }
    }

    public static void DestroyChildren(Transform tran)
    {
        DestroyChildren(tran.gameObject);
    }

    public static void Destroy(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        go.transform.parent = null;
        UnityEngine.Object.Destroy(go);
    }
    public static string GetColorbyQuality(int _quality)
    {
        switch (_quality)
        {
            case 1: return "[CECECE]";
            case 2: return "[329A37]";
            case 3: return "[45B6F1]";
            case 4: return "[D642C3]";
            case 5: return "[CDB43E]";
            case 6: return "[FF2424]";
            default: return "[FFFFFF]";
        }
    }

    /// <summary>
    /// 初始化消息体
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static string initMsg(string msg)
    {
        msg = msg.Replace("\n", string.Empty);
        msg = msg.Replace("\t", string.Empty);
        msg = msg.Replace("\r", string.Empty);
        Regex r = new Regex(@"\[[a-fA-F0-9]*\]");
        MatchCollection m = r.Matches(msg);
        for (int i = 0; i < m.Count; i++)
        {
            msg = msg.Replace(m[i].Value, string.Empty);
        }
        return msg;
    }
    
	
	public static int BitFieldSet(int target, int idx)
	{
		int value = target;
		value |= (1<<idx);
		return value;
	}
	public static int BitFieldValue(int target, int idx)
	{
		return ((target >> idx) & 0x01);
	}
	public static uint BPHash(byte[] bp)
	{
		uint hash = 0;
		for (int i = 0; i < bp.Length; ++i)
			hash = (hash << 7) ^ bp[i];
		return hash;
	}
    /// <summary>
    /// 获取服务器时间
    /// </summary>
    /// <returns></returns>
    public static int GMT()
    {
        TimeSpan result = DateTime.Now - DateTime.Parse("1970-1-1 8:00:00");
        return (int)result.TotalSeconds;
    }

    public static int CalculateNextUIPanelDepth(GameObject go)
    {
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
        int panelTop = 0;
        for (int i = 0; i < panels.Length; ++i)
        {
            if (panelTop <= panels[i].depth)
            {
                panelTop = panels[i].depth;
            }
        }
        return panelTop + 5;
    }
    public static int AdjustPanelsDepth(GameObject go, int adjustment)
    {
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
        int curdepth = 0;
        int panelButtom = int.MaxValue;
        for (int i = 1; i < panels.Length; ++i)
        {
            curdepth = panels[i].depth + adjustment;
            panels[i].depth += adjustment;
            panels[i].sortingOrder = panels[i].depth;
            if (panelButtom >= panels[i].depth)
            {
                panelButtom = curdepth;
            }
        }
        return panelButtom;
    }

    /// <summary>
    /// 获取所有BoxCollider 中最前z
    /// </summary>
    /// <returns>The next collider depth.</returns>
    /// <param name="go">Go.</param>
    public static float CalculateNextColliderDepth(GameObject go)
    {
        BoxCollider[] colliders = go.GetComponentsInChildren<BoxCollider>();
        float panelTop = 1000;
        for (int i = 0; i < colliders.Length; ++i)
        {
            if (panelTop >= colliders[i].center.z)
            {
                panelTop = colliders[i].center.z;
            }
        }
        return panelTop - 1;
    }

    /// <summary>
    /// 调整所有BoxCollider Z轴
    /// </summary>
    /// <returns>调整后中最前z.</returns>
    /// <param name="go">Go.</param>
    /// <param name="adjustment">Adjustment.</param>
    public static float AdjustColliderDepth(GameObject go, float adjustment)
    {
        BoxCollider[] colliders = go.GetComponentsInChildren<BoxCollider>();
        float curdepth = 0.0f;
        float panelButtom = float.MaxValue;
        if (colliders.Length == 0)
        {
            panelButtom = adjustment;
            return panelButtom;
        }
        for (int i = 0; i < colliders.Length; ++i)
        {
            Vector3 colliderValue = colliders[i].center;
            curdepth = colliderValue.z + adjustment;
            colliders[i].center = new Vector3(colliderValue.x, colliderValue.y, curdepth);
            if (panelButtom >= curdepth)
            {
                panelButtom = curdepth;
            }
        }
        return panelButtom;
    }

    /// <summary>
    /// 格式化关卡索引值
    /// </summary>
    public static string FormatGridIndex(uint nIndex, int nStrLength = 4)
    {
        string strIndex = nIndex.ToString();
        if (strIndex.Length < nStrLength)
        {
            strIndex = strIndex.PadLeft(nStrLength, '0');//左对齐
        }
        return strIndex;
    }
    /// <summary>
    ///  格式化关卡索引值
    /// </summary>
    /// <param name="strSourceIndex"></param>
    /// <param name="nStrLength"></param>
    public static string FormatGridIndex(string strSourceIndex, int nStrLength = 4)
    {
        string strIndex = strSourceIndex;
        if (strSourceIndex.Length < nStrLength)
        {
            strIndex = strSourceIndex.PadLeft(nStrLength, '0');//左对齐         
        }
        return strIndex;
    }

    public delegate void CallBack();

    public static void SetDepth(GameObject go, int depth)
    {
        for (int i = 0; i < go.transform.childCount; ++i)
        {
            GameObject g = go.transform.GetChild(i).gameObject;
            UIWidget w = g.GetComponent<UIWidget>();
            if (w != null)
            {
                w.depth += depth;
            }
            if (g.transform.childCount > 0)
            {
                SetDepth(g, depth);
            }
        }
    }
    /// <summary>
    /// 清空grid所有子对象
    /// </summary>
    /// <param name="GridObj"></param>
    public static void ClearGrid(UIGrid GridObj)
    {
        int nLen = GridObj.transform.childCount;
        Transform oTrans;
        for (int i = 0; i < nLen; ++i)
        {
            oTrans = GridObj.transform.GetChild(0);
            if (oTrans)
            {
                Destroy(oTrans.gameObject);
            }
        }
        GridObj.Reposition();
        GridObj.repositionNow = true;
    }


    /// <summary>
    /// 清空table所有子对象
    /// </summary>
    /// <param name="TableObj"></param>
    public static void ClearTable(UITable TableObj)
    {
        int nLen = TableObj.transform.childCount;
        Transform oTrans;
        for (int i = 0; i < nLen; ++i)
        {
            oTrans = TableObj.transform.GetChild(0);
            if (oTrans)
            {
                Destroy(oTrans.gameObject);
            }
        }
        TableObj.Reposition();
        TableObj.repositionNow = true;
    }


    /// <summary>
    /// 读取字符串真实长度(汉字，英文，数字)
    /// </summary>
    /// <param name="str">string类型的字符串</param>
    public static int getStringLength(string str)
    {
        //Encoding.Unicode 表示获取采用基于Unicode标准格式的值
        byte[] byte_len = System.Text.Encoding.Unicode.GetBytes(str);
        int len = 0;
        for (int i = 0; i < byte_len.GetLength(0); i++)
        {
            if ((i % 2) == 0)//接收步长做2的倍数
            {
                len++;
            }
            else
            {///字符长度加1
                if (byte_len[i] > 0)
                {
                    len++;
                }
            }
        }
        return len;
    }
    /// <summary>
    /// 将时间戳转换为datetime
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static DateTime ConvertIntToDatetime(long time)
    {
        DateTime dtime;
        DateTime dt = DateTime.Parse("1970-1-1");
        dtime = dt.AddSeconds(time);
        return dtime.ToLocalTime();
    }
    /// <summary>
    /// 
    /// 时间格式化 秒转为时分秒
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string TimeFormat(int time)
    {
        string ret = string.Empty;
        TimeSpan timeSpan = new TimeSpan(0, 0, time);
        int h = (int)timeSpan.TotalHours;
        int m = timeSpan.Minutes;
        int s = timeSpan.Seconds;
        if (h > 0)
        {
            ret += (h < 10 ? "0" + h : h.ToString()) + ":";
        }
        ret += (m < 10 ? "0" + m : m.ToString()) + ":";
        ret += s < 10 ? "0" + s : s.ToString();
        return ret;
    }
    /// <summary>
    /// 天时分秒时间格式化
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string DayFormat(int time)
    {
        string ret = string.Empty;
        int d = Mathf.RoundToInt(time * 1.0f / (3600 * 24));
        if (d > 0)
        {
            return Lang.Get("txt_day_last", d);
        }
        int h = Mathf.RoundToInt(time * 1.0f / (3600));
        if (h > 0)
        {
            return Lang.Get("txt_hour_last", h);
        }
        int m = Mathf.RoundToInt(time * 1.0f / (60));
        m = m == 0 ? 1 : m;
        return Lang.Get("txt_min_last", m);
    }
    /// <summary>
    /// 数字格式化
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static string NumFormat(float num)
    {
        string result = num.ToString();
        if (num > 999999 && num <= 100000000)
        {
            result = (num * 1f / 10000f).ToString("F0") + "万";
        }
        if (num > 100000000)
        {
            result = (num * 1f / 100000000f).ToString("F0") + "亿";
        }
        return result;
    }
    /// <summary>
    /// 武器距离格式化
    /// </summary>
    /// <param name="weight"></param>
    /// <returns></returns>
    public static string WeightFormat(int weight)
    {
        string result = weight.ToString() + "m";
        if (weight > 99999)
        {
            result = (weight * 1f / 1000f).ToString("F0") + "km";
        }
        return result;
    }
    /// <summary>
    /// 特效
    /// </summary>
    /// <param name="go_head"></param>
    /// <param name="renderqueue"></param>
    /// <param name="scale"></param>
    public static void InitEffect(GameObject go_head, int renderqueue = 3001, int scale = 3)
    {
        GameObject go = go_head.transform.FindChild("effect_layer").gameObject;
        Transform tran = go.transform.FindChild("EffectScaler");
        if (tran != null)
        {
            ParticleScaler ps= tran.GetComponent<ParticleScaler>();
            if (ps == null) 
            {
                ps=tran.gameObject.AddComponent<ParticleScaler>();
                tran.gameObject.AddComponent<SkillEffect>().renderQueue = renderqueue;
            }
            ps.particleScale = scale;
        }
        go.SetActive(true);
    }
    public static SkeletonDataAsset initSkeletonDataAsset(Material _ml, TextAsset _aa, TextAsset _tt)
    {
        //动画技能骨骼
        SkeletonDataAsset bsa = ScriptableObject.CreateInstance<SkeletonDataAsset>();
        AtlasAsset aa = ScriptableObject.CreateInstance<AtlasAsset>();
        aa.atlasFile = _aa;
        aa.materials = new Material[1];
        _ml.shader = Shader.Find("Spine/Skeleton");
        aa.materials[0] = _ml;
        bsa.skeletonJSON = _tt;
        bsa.atlasAssets = new AtlasAsset[1];
        bsa.fromAnimation = new string[0];
        bsa.toAnimation = new string[0];
        bsa.duration = new float[0];
        bsa.atlasAssets[0] = aa;
        bsa.scale = 0.01f;
        return bsa;
    }
    public static void copyTextTo(string copytext)
    {
#if UNITY_ANDROID
        using (AndroidJavaObject android = new AndroidJavaObject("com.mm.she.AndroidTools"))
        {
            android.Call("copyTextToClipboard", copytext);
        }
#endif
    }
    public static string GetMD5(string myString)
    {
        UTF8Encoding enc = new UTF8Encoding();
        byte[] myBytes = enc.GetBytes(myString);

        string hash = BitConverter.ToString(MD5Core.GetHash(myBytes));
        hash = hash.Replace("-", string.Empty).ToLower();
        return hash;
    }

    public static void openView()
    {

#if UNITY_ANDROID
        using (AndroidJavaObject android = new AndroidJavaObject("com.mm.she.AndroidTools"))
        {
            android.Call("JumpToView", Common.appStoreUrl);
        }
        Application.Quit();
#endif
    }

    public static void openTieba()
    {
#if UNITY_ANDROID
        using (AndroidJavaObject android = new AndroidJavaObject("com.mm.she.AndroidTools"))
        {
            android.Call("JumpToView", Common.sheshe_tieba_url);
        }
#endif
    }

    public static void FileDeleteAll()
    {
        try
        {
            DirectoryInfo info = new DirectoryInfo(Application.persistentDataPath);
            FileInfo[] tempfilenames = info.GetFiles();
            foreach (FileInfo tempfilename in tempfilenames)
            {
                FileDelete(tempfilename.FullName);
            }
            string imageCachePath = Application.persistentDataPath + "/ImageCache/";
            DirectoryInfo imageInfo = new DirectoryInfo(imageCachePath);
            FileInfo[] tempImagefilenames = imageInfo.GetFiles();
            foreach (FileInfo tempfilename in tempImagefilenames)
            {
                FileDelete(tempfilename.FullName);
            }
            deleteCSVFile();
        }
        catch
        { }
    }

    //删除csvFile
    public static void deleteCSVFile()
    {
        try
        {
            string csvCachePath = Application.persistentDataPath + "/CSVFile/";
            DirectoryInfo csvInfo = new DirectoryInfo(csvCachePath);
            FileInfo[] tempCsvfilenames = csvInfo.GetFiles();
            foreach (FileInfo tempfilename in tempCsvfilenames)
            {
                FileDelete(tempfilename.FullName);
            }
        }
        catch
        { }
    }

    public static void FileDelete(string url)
    {
        try
        {
            if (File.Exists(url))
            {
                File.Delete(url);
            }
        }
        catch
        { }
    }
    public static void createFileDirectory(string path)
    {
        try
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
        catch
        { }
    }
    public static bool IsFileExists(string path)
    {
        bool ret = false;
        try
        {
            ret = File.Exists(path);
        }
        catch
        { }
        return ret;
    }
    public static void FileIsFull(string path, int len)
    {
        try
        {
            bool ischeck = false;
            int maxSize = 1024 * 1024 * 80;//大小判断直接80M
            if (Common.needCheck >= 50)
            {
                ischeck = true;
            }

            if (ischeck)
            {
                DirectoryInfo info = new DirectoryInfo(path);
                List<FileInfo> fileslist = new List<FileInfo>();
                float nowsize = 0;
                foreach (FileInfo tempfilename in info.GetFiles())
                {
                    fileslist.Add(tempfilename);
                    nowsize += tempfilename.Length;
                }
                fileslist.Sort(sortTimeDesc);
                for (int i = 0; i < fileslist.Count; i++)
                {
                    FileInfo oneFile = fileslist[i];
                    if (nowsize < maxSize)
                    {
                        break;
                    }
                    else
                    {
                        FileDelete(oneFile.FullName);
                        nowsize -= oneFile.Length;
                    }
                }
                Common.needCheck = 0;
            }
            Common.needCheck++;
            PlayerPrefs.SetInt("imgCheckTimes", Common.needCheck);
        }
        catch
        { }
    }
    private static int sortTimeDesc(FileInfo f1, FileInfo f2)
    {
        if (f1.LastAccessTime.Ticks > f2.LastAccessTime.Ticks)
            return 1;
        else if (f1.LastAccessTime.Ticks == f2.LastAccessTime.Ticks)
            return 0;
        else
            return -1;
    }

    public static void FileWrite(string url, byte[] writeArray)
    {
        try
        {
            using (FileStream fileStream = new FileStream(url, FileMode.Create))
            {
                fileStream.Write(writeArray, 0, writeArray.Length);
                fileStream.Close();
            }
        }
        catch (Exception e)
        {
            if (e.Message.Contains("full"))
            {
                FileDeleteAll();
            }
        }
    }
    public static string encode(string str)
    {
        string str1 = string.Empty;
        for (int i = 0; i < str.Length; i++)
        {
            str1 += (char)(str[i] + 8 - 2);
        }
        return str1;
    }

    public static string decode(string str)
    {
        string str1 = string.Empty;
        for (int i = 0; i < str.Length; i++)
        {
            str1 += (char)(str[i] - 8 + 2);
        }
        return str1;
    }
    
    /// <summary>
    /// 360度偏向角转换
    /// from/to/结果均为正规化方向
    /// </summary>
    /// <returns>The angle.</returns>
    /// <param name="from_">From direction.</param>
    /// <param name="to_">To direction.</param>
    public static float Angle360(Vector3 from_, Vector3 to_)
    {
        if (Vector3.Cross(from_,to_).z > 0.0f)
        {
            return Vector3.Angle(from_,to_);
        }
        else
        {
            return 360.0f-Vector3.Angle(from_,to_);
        }
    }
}
