/*
 * Converts a photo-wall record into a display entry holding its file id and state, with isSelect
 * left false.
 */
using UnityEngine;

public class PhotoVO  {

    public string diyPhotoId = string.Empty;
    public int state;
    public bool isSelect = false;

    public PhotoVO() {
    }

    public static PhotoVO Parse(StPhotoWall st) {
        PhotoVO vo = new PhotoVO();
        vo.diyPhotoId = st.fileId;
        vo.state = st.state;
        return vo;
    }
}
