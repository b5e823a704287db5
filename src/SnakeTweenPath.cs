/*
 * Moves a snake's head along its vo.nodeLists. indx is the node being approached; it advances when
 * the head comes within 1 unit, and SnakeItem reads it to choose the body nodes. Each frame the
 * head covers one fifth of the remaining path length, so it moves faster when the path is longer.
 */
using UnityEngine;
using System.Collections.Generic;

public class SnakeTweenPath : MonoBehaviour {
    private SnakeItem data;
    private List<SnakeNodeVO> nodelist;
    public int indx;

    public void setData(SnakeItem snake)
    {
        if (snake == null) {
            data = null;
            nodelist = null;
            return;
        }
        data = snake;
        nodelist = data.vo.nodeLists;
        indx = nodelist.Count - 1;
    }

    public void removeNode(int removecount) {
        indx -= removecount;
        // Removing nodes moves the target back, but never below 0.
        if (indx < 0) {
            indx = 0;
        }
    }

    private float caldistToend(){
        float distToarray = Vector2.Distance((Vector2)transform.localPosition,nodelist[indx].pos);
        for (int i = indx; i < nodelist.Count - 1; i++)
        {
            distToarray += Vector2.Distance(nodelist[i].pos, nodelist[i+1].pos);
        }
        return distToarray;
    }

	void Update () {
	    if (data == null)
        {
            return;
        }
        if (nodelist == null) {
            return;
        }
        if (nodelist.Count < 2)
        {
            return;
        }

        if (indx >= nodelist.Count - 1) {
            indx = nodelist.Count - 1;
        }
        float curdist = Vector2.Distance((Vector2)transform.localPosition, nodelist[indx].pos);

        if (curdist < 1)
        {
            indx ++;
            if (indx >= nodelist.Count - 1) {
                indx = nodelist.Count - 1;
            }
        }

        curdist = Vector2.Distance((Vector2)transform.localPosition, nodelist[indx].pos);

        // A gap over 300 units is treated as a jump, and the head snaps to the last node.
        if (curdist > 300)
        {
            indx = nodelist.Count-1;
            transform.localPosition = (Vector3)nodelist[indx].pos;
        }
        else
        {
            // For example, 10 units of path left moves the head 2 units this frame.
            float maxlength = caldistToend() / 5;
            transform.localPosition = (Vector3)Vector2.MoveTowards((Vector2)transform.localPosition, nodelist[indx].pos, maxlength);
        }

    }
}
