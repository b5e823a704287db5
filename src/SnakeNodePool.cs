/*
 * Process-wide pool of SnakeNodeItem objects, reached through the lazily created Instance(). Items
 * wait inactive under Common.ui.snake_node_pool_layer. Taking one moves it under the caller's
 * parent and activates it; returning it disposes it and parks it there again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SnakeNodePool {
	
    // 蛇身体的食物碎块对象池
    public Queue<SnakeNodeItem> snakeNodePool = new Queue<SnakeNodeItem>();

    private static SnakeNodePool _instance = null;
    public static SnakeNodePool Instance()
    {
       if (_instance == null)
       {
            _instance = new SnakeNodePool();
        }
        return _instance;
    }

    //蛇身体食物碎块容器
    public  SnakeNodeItem getSnakeNodeFromPool(GameObject parent)
    {
       // An empty pool grows by 10 new items, so Common.res and Common.ui must already be set.
       int len1 = snakeNodePool.Count;
            //取出的是隐藏的对象
            if (len1 == 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    SnakeNodeItem food = Common.res.AddChildLocalBattle(Common.ui.snake_node_pool_layer, "UI/Snake/SnakeNodeItem").GetComponent<SnakeNodeItem>();
                    food.gameObject.SetActive(false);
                    snakeNodePool.Enqueue(food);
                }
            }
            SnakeNodeItem item = snakeNodePool.Dequeue();
            item.transform.parent = parent.transform;
            item.gameObject.SetActive(true);
            return item;
    }

    /// <summary>
    /// 将对象放回池子
    /// </summary>
    public void putBackToSnakeFoodPool(SnakeNodeItem item)
    {
        item.transform.localPosition = Vector3.zero;

        item.transform.parent = Common.ui.snake_node_pool_layer.transform;
        // disposeItem runs before deactivation. The item rejoins the queue's tail, so items are
        // reused in the order they were returned.
        item.disposeItem();
        item.gameObject.SetActive(false);
        snakeNodePool.Enqueue(item);
    }
}
