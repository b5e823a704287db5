/*
 * Wraps a custom head file id with a selection flag; Parse sets only the id and leaves isSelect
 * false.
 */
using UnityEngine;

public class DiyChangeHeadVO {

    public string fileId = string.Empty;
    public bool isSelect = false;

    public DiyChangeHeadVO() {
    }

    public static DiyChangeHeadVO Parse( string fileId) {
        DiyChangeHeadVO vo = new DiyChangeHeadVO();
        vo.fileId = fileId;
        return vo;
    }
	
}
