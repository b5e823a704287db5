/*
 * Keeps a queue of inactive snake node objects. When the queue is empty, getSnakeNodeFromPool
 * loads twenty copies of the SnakeNodeItem prefab under this object, then hands one out active.
 * putBackToSnakeFoodPool deactivates an item, moves it to the origin and queues it for reuse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class snakeflow : MonoBehaviour
{
    public snakehaha data;
    Queue<GameObject> snakeNodePool = new Queue<GameObject>();
    List<SnakeNodeTracer> tileList = new List<SnakeNodeTracer>(); 
    GameObject getSnakeNodeFromPool()
    {
        int queueCount = snakeNodePool.Count;
        // The pool is refilled in batches of twenty only once it has been drained.
        if (queueCount == 0)//创建池
        {
            for (int i = 0; i < 20; ++i)
            {
                GameObject model = Common.res.AddChildLocal(this.gameObject, "UI/Snake/SnakeNodeItem");
                model.gameObject.SetActive(false);
                model.transform.localScale = new Vector3(20, 20, 20);
                snakeNodePool.Enqueue(model);
            }
        }
        GameObject _p = snakeNodePool.Dequeue();
        _p.gameObject.SetActive(true);
        return _p;
    }

    void putBackToSnakeFoodPool(GameObject item)
    {
        item.gameObject.SetActive(false);
        item.transform.position = Vector3.zero;//这里没有parent
        snakeNodePool.Enqueue(item);
    }
	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
