using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The players' own pictures (uploaded heads and photos): fetched by file id and width from
/// imgHost + fileId + "_" + width, kept in memory and in persistentDataPath/ImageCache/, and put on
/// the UITextures that asked for them.
/// </summary>
public class AsyncImageDownload : MonoBehaviour
{
	public static string imgHost = "http://127.0.0.1/img/";

	private static AsyncImageDownload _instance;
	private Dictionary<string, Texture2D> mImgDic = new Dictionary<string, Texture2D>();
	// The picture each texture waits for; a list row reused for another player asks again.
	private Dictionary<UITexture, string> mWaitDic = new Dictionary<UITexture, string>();
	private List<string> mLoadingList = new List<string>();

	public static AsyncImageDownload CreateSingleton(GameObject go)
	{
		if (_instance == null)
		{
			_instance = go.AddComponent<AsyncImageDownload>();
		}
		return _instance;
	}

	private static string cachePath
	{
		get { return Application.persistentDataPath + "/ImageCache/"; }
	}

	/// <summary>
	/// size: 0 a small head (Common.photosmall), 1 a team picture (Common.tPhotoWidth), 2 a large
	/// picture (Common.photoWidth).
	/// </summary>
	public void SetAsyncImage(string fileId, UITexture texture, int size = 0)
	{
		if (string.IsNullOrEmpty(fileId) || texture == null)
		{
			return;
		}
		int width = size == 2 ? Common.photoWidth : (size == 1 ? Common.tPhotoWidth : Common.photosmall);
		string key = fileId + "_" + width;
		mWaitDic[texture] = key;
		if (mImgDic.ContainsKey(key))
		{
			onImgLoaded(key, mImgDic[key]);
		}
		else if (MyTools.IsFileExists(cachePath + key))
		{
			onBytesLoaded(key, File.ReadAllBytes(cachePath + key));
		}
		else if (!mLoadingList.Contains(key))
		{
			mLoadingList.Add(key);
			StartCoroutine(download(key));
		}
	}

	private IEnumerator download(string key)
	{
		WWW www = new WWW(imgHost + key);
		yield return www;
		mLoadingList.Remove(key);
		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.Log("image download fail: " + key + " " + www.error);
			onImgLoaded(key, null);
			yield break;
		}
		MyTools.createFileDirectory(cachePath);
		MyTools.FileWrite(cachePath + key, www.bytes);
		MyTools.FileIsFull(cachePath, www.bytes.Length);
		Common.facade.SendNotification("vv_img_down", key.Substring(0, key.LastIndexOf('_')));
		onBytesLoaded(key, www.bytes);
	}

	private void onBytesLoaded(string key, byte[] bytes)
	{
		Texture2D tex = new Texture2D(1, 1);
		if (tex.LoadImage(bytes))
		{
			mImgDic[key] = tex;
			onImgLoaded(key, tex);
		}
		else
		{
			onImgLoaded(key, null);
		}
	}

	/// <summary>
	/// Hands the picture (null when it could not be had) to the live textures waiting for it.
	/// </summary>
	private void onImgLoaded(string key, Texture2D tex)
	{
		List<UITexture> waiting = new List<UITexture>();
		foreach (KeyValuePair<UITexture, string> kv in mWaitDic)
		{
			if (kv.Value == key)
			{
				waiting.Add(kv.Key);
			}
		}
		for (int i = 0; i < waiting.Count; i++)
		{
			mWaitDic.Remove(waiting[i]);
			if (tex != null && waiting[i] != null)
			{
				waiting[i].mainTexture = tex;
				waiting[i].gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Forgets one picture at one width, in memory and on disk (after it was deleted or replaced).
	/// </summary>
	public void clearFileImg(string fileId, int width)
	{
		string key = fileId + "_" + width;
		mImgDic.Remove(key);
		MyTools.FileDelete(cachePath + key);
	}

	/// <summary>
	/// Forgets every picture; with deleteFiles the disk cache goes too.
	/// </summary>
	public void clearImg(bool deleteFiles)
	{
		mImgDic.Clear();
		if (deleteFiles && Directory.Exists(cachePath))
		{
			foreach (string file in Directory.GetFiles(cachePath))
			{
				MyTools.FileDelete(file);
			}
		}
	}
}
