/*
 * Photo album panel for the selected role: up to four thumbnails, a large view of the chosen photo
 * and, on one's own album, an add slot plus set and delete buttons. mCurPhotoFileId holds the
 * chosen photo and drives updateBigImg. Adding asks the model for a code and passes it to an
 * Android-side openPhoto call. The JSON reply then arrives through a notice, and the new file id
 * is reported to the model. On that success notice the panel sends vv_social_tab_change with the
 * role and the photo type. Deleting asks for confirmation with an alert, then waits for a success
 * or failure notice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class PhotoAlbumUIWinMediator : GWindow,INoticeResponder
{
	public UIGrid m_head_grid;
	public GameObject m_btn_del;
	public UITexture m_t_photo;
	public GameObject m_select_go;
	public UISprite m_s_state;
	public GameObject m_btn_set;
	public GameObject m_go_self_tip;
	public GameObject m_go_none_tip;

	private InfoModel mInfoModel;
	private Dictionary<int,PhotoItem> photoDics = new Dictionary<int, PhotoItem>();
	private IList<string> _noticeList = new string[]{
		"mv_login_succ",
		"mv_delete_diy_picid_succ",
		"mv_get_tst_code_succ",
		"mv_upload_success_succ",
		"mv_delete_diy_picid_fail",
		"mv_get_other_role_succ",
		"vv_photo_upload_back"
	};
	
	/// <summary>
	/// Set once a delete request is sent, and cleared by either delete notice or by hide, so
	/// repeated clicks send only one request.
	/// </summary>
	private bool isDeling = false;
	
	private string mCurPhotoFileId = string.Empty;
	/// <summary>
	/// Raw JSON reply from the photo call, kept until it has been reported successfully.
	/// </summary>
	private string uploadcode = string.Empty;
	
	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_del).onClick = onDelClick;
		UIEventListener.Get(m_btn_set).onClick = onSetClick;
	}

    private void onSetClick(GameObject go)
    {
        if(mCurPhotoFileId == string.Empty)
        {
            return;
        }
        mInfoModel.DoChangeCosDiyPicIdAsk(mCurPhotoFileId);
    }
	
    private void onDelClick(GameObject go)
    {
		if (isDeling) return;
		if (mCurPhotoFileId == string.Empty)
		{
			return;
		}
        Alert.ShowAlert(delCallBack, Lang.Get("m_del_pic_tip"), false, false, true);
    }
	
    private void delCallBack(int ok)
    {
        if (ok == 1)
        {
			mInfoModel.DoDeleteDiyPicIdAsk(mCurPhotoFileId);
			isDeling = true;
		}
    }
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch(note.Type) 
		{
		case "mv_delete_diy_picid_succ":
			onDelPicSucc();
			break;
		case "mv_get_tst_code_succ":
			onGetTstCodeSucc(note.Body as string);
			break;
		case "mv_upload_success_succ":
			onUploadSucc();
			break;
		case "mv_delete_diy_picid_fail":
			isDeling = false;
			break;
		case "mv_get_other_role_succ":
			onGetOtherRoleSucc();
			break;
		case "vv_photo_upload_back":
			onPhotoUpLoadSucc(note.Body as string);
			break;
		case "mv_login_succ":
			onLoginSucc();
			break;
		default:
			break;
		}
	}

	private void onLoginSucc()
	{
		uploadsuccCallTOGS();
	}

	private void uploadsuccCallTOGS()
	{
		// The shared flag is set when a reply arrives and cleared here on first handling, so the
		// login notice only processes a reply that is still pending.
		if ( Common.uploadPhotoBack)
		{
			Common.uploadPhotoBack = false;
			if (uploadcode == string.Empty)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_upload_img_fail"));
				return;
			}
			LitJson.JsonData dataRoot = LitJson.JsonMapper.ToObject( new LitJson.JsonReader(uploadcode));
			// The reply carries code, message and a data object with fileid; a non-zero code shows
			// the message in a tip and stops.
			int code = int.Parse(dataRoot["code"].ToString());
			string retdata = dataRoot["data"].ToJson();
			string message = dataRoot["message"].ToString();
			LitJson.JsonData dataObj = LitJson.JsonMapper.ToObject( new LitJson.JsonReader(retdata));
			string download_url = dataObj["download_url"].ToString();
			string fileid = dataObj["fileid"].ToString();
			if (code != 0)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_upload_img_fail") +":"+message);
				return;
			}
			// Storing uploadFileId lets initPhoteGrid select the new photo when it rebuilds.
			mInfoModel.uploadFileId = fileid;
			mInfoModel.DoUploadInfoSucc(fileid);
			uploadcode = string.Empty;
		}
	}

	private void onPhotoUpLoadSucc(string code)
	{
		onChoosePhotoBack(code);
	}
	
	private void onGetOtherRoleSucc()
	{
		initPhoteGrid();
	}
	
	private void onUploadSucc()
	{
		Hashtable ht = new Hashtable();
		ht["role"] = mInfoModel.roleInfoVOSelect.roleId;
		ht["type"] = ESocialType.photo;
		Common.facade.SendNotification("vv_social_tab_change",ht);
	}
	
	private void onGetTstCodeSucc(string fileId)
	{
		// Calls openPhoto on an Android-side class with the access settings, the id from the
		// notice, quality and width; using releases the Java object reference.
		using (AndroidJavaObject aj = new AndroidJavaObject("com.mm.she.AndroidTools"))
		{
			aj.Call("openPhoto",Common.AccessAppId.ToString(),Common.AccessBucket,Common.AccessKeySign,fileId,Common.photoQuality,Common.photoWidth);
		}
	}

	private void onChoosePhotoBack(string code)
	{
		uploadcode = code;
		Common.uploadPhotoBack = true;
		uploadsuccCallTOGS();
	}
	
	private void onDelPicSucc()
	{
		isDeling = false;
		// Cached images of the deleted file are dropped at all three sizes before the grid
		// rebuilds and selects the first remaining photo.
		Common.imgDownload.clearFileImg(mCurPhotoFileId,Common.photosmall);
		Common.imgDownload.clearFileImg(mCurPhotoFileId,Common.photoWidth);
		Common.imgDownload.clearFileImg(mCurPhotoFileId,Common.tPhotoWidth);
		mCurPhotoFileId = string.Empty;
		initPhoteGrid();
	}

	public override void OnShow (object data = null)
	{
		clearInfo();
		Common.facade.RegisterResponder(this);
		initPhoteGrid();
	}
	
	public override void OnHide()
	{
		clearInfo();
		Common.facade.RemoveResponder(this);
		isDeling = false;
		mCurPhotoFileId = string.Empty;
	}
	
	private void clearInfo()
	{
		MyTools.DestroyChildren(m_head_grid.gameObject);
		m_go_none_tip.SetActive(true);
		m_go_self_tip.SetActive(true);
		m_btn_set.SetActive(false);
		m_btn_del.SetActive(false);
		m_t_photo.mainTexture = null;
		m_t_photo.gameObject.SetActive(false);
		m_select_go.SetActive(false);
		m_s_state.gameObject.SetActive(false);
	}

	private void initPhoteGrid()
	{
		if (this == null)
		{
			return;
		}
		// A pending uploadFileId is consumed once, to select the new photo.
		if (mInfoModel.uploadFileId != string.Empty)
		{
			mCurPhotoFileId = mInfoModel.uploadFileId;
			mInfoModel.uploadFileId = string.Empty;
		}
		// Switching to another role resets the selection, so a photo id from the previous album is
		// not kept.
		if (mInfoModel.lastRoleId != mInfoModel.roleInfoVOSelect.roleId)
		{
			mInfoModel.lastRoleId = mInfoModel.roleInfoVOSelect.roleId;
			mCurPhotoFileId = string.Empty;
		}
		MyTools.DestroyChildren(m_head_grid.gameObject);
		int photoCount = mInfoModel.roleInfoVOSelect.photoLists.Count;
        bool isSelf = mInfoModel.roleInfoVOSelect.roleId == mInfoModel.selfRoleVO.roleId ? true : false;	
        // One's own album gets one extra slot for the add button, capped at four. For example, 2
        // photos give 3 slots with the last one as add, and 4 photos give 4 slots with no add
        // slot. Another role with no photos gets no slots.
        int fixSize = photoCount;
		if (isSelf)
		{
			fixSize ++;
		}
        
		fixSize = fixSize>4 ? 4 : fixSize;
		for (int i=0; i<fixSize;i++)
		{
			PhotoItem item = Common.res.AddChildLocal(m_head_grid.gameObject,"UI/Social/PhotoItem").GetComponent<PhotoItem>();
            // With no selection, the first photo becomes the selected one.
            if(photoCount > 0 && mCurPhotoFileId == string.Empty)
            {
                mCurPhotoFileId = mInfoModel.roleInfoVOSelect.photoLists[0].diyPhotoId;
            }
            if (i < photoCount)
			{
				item.vo = mInfoModel.roleInfoVOSelect.photoLists[i];
			}
			else
			{
				item.vo = null;
				item.isShowAdd = true;
			}
			UIEventListener.Get(item.gameObject).onClick = onPhotoItemClick;
		}
		
		updateBigImg();
		m_head_grid.repositionNow = true;
	}

	private void onPhotoItemClick(GameObject go)
	{
		PhotoItem item = go.GetComponent<PhotoItem>();
		PhotoVO vo = item.vo;
		// The add slot starts an upload; any other slot selects its photo.
		if (vo == null && item.isShowAdd)
		{
			mInfoModel.DoGetTSTCodeAsk();
		}
		else
		{
			mCurPhotoFileId = vo.diyPhotoId;
			updateBigImg();
		}
	}

	private void updateBigImg()
	{
        m_btn_set.SetActive(false);
        m_btn_del.SetActive(false);
        m_t_photo.mainTexture = null;
		m_t_photo.gameObject.SetActive(false);
		m_select_go.SetActive(false);
		m_s_state.gameObject.SetActive(false);
        bool isSelf = mInfoModel.roleInfoVOSelect.roleId == mInfoModel.selfRoleVO.roleId ? true : false;
        m_go_self_tip.SetActive(isSelf);
		m_go_none_tip.SetActive(true);
		// Delete appears for any of one's own photos, but set only for a photo whose state is 1;
		// other states show the sprite "photo_state_" plus the state.
		if (mCurPhotoFileId  != string.Empty)
		{
			m_go_none_tip.SetActive(false);
			if (isSelf)
			{
				m_btn_del.SetActive(true);
			}
			Common.imgDownload.SetAsyncImage(mCurPhotoFileId, m_t_photo, 2);
			m_t_photo.gameObject.SetActive(true);
			PhotoVO vo = getPhoto(mCurPhotoFileId);
			if ( vo != null)
            {
                if(vo.state == 1)
                {
                    m_s_state.gameObject.SetActive(false);
                    m_btn_set.SetActive(isSelf);
                }
                else
                {
                	m_s_state.gameObject.SetActive(true);
	                m_s_state.spriteName = "photo_state_" + vo.state;
                }
            }
        }
    }

    private PhotoVO getPhoto(string fileId)
    {
        PhotoVO vo = null;
        for (int i=0; i<mInfoModel.roleInfoVOSelect.photoLists.Count; i++)
        {
            PhotoVO findVO = mInfoModel.roleInfoVOSelect.photoLists[i];
            if (findVO.diyPhotoId == fileId)
            {
                vo = findVO;
                // Moves the selection marker beside the matching thumbnail at y = 150 - i*115, so
                // the third slot (i = 2) sits at -80.
                m_select_go.transform.localPosition = new Vector3(330,(150-i*115),0);
                m_select_go.SetActive(true);
                break;
            }
        }
        return vo;
    }
}
