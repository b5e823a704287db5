/*
 * Stores two short values in a lazily built object array that InitializeStruct first fills with
 * "short". Setters create the array through getFieldList, while getters read it directly.
 */
using PokeSockets;
using UnityEngine;

public class StSnakeNodeRemove : IRemoteStruct
{
        private object[] fieldList;

        //默认构造*******
        public StSnakeNodeRemove(short snakeId, short nodeId)
        {
            // Both assignments go through setters, so the array exists and holds real values
            // afterwards.
            this.snakeId = snakeId;
            this.nodeId = nodeId;
        }

        public StSnakeNodeRemove()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Calling this again resets both slots to the placeholder.
			fieldList = new object[2];
			this.fieldList [0] = "short";					//snakeId			0
			this.fieldList [1] = "short";					//nodeId			1
        }
    //获取属性列表对象fieldList
       public object[] getFieldList
        {
            get
            {
                if (fieldList == null)
                {
                    InitializeStruct();
                }
                return fieldList;
            }
        }
	//构建type为IRemoteStruct对象方法
        public IRemoteStruct CreateListValueST(int propIdx)
        {
            // No list slots, so every index returns null.
            switch (propIdx)
			{
			}
            return null;
        }

        public short snakeId
        {
            // Throws InvalidCastException while the slot holds the placeholder, and
            // NullReferenceException if the array was never created.
            get { return (short)fieldList[0]; }
            set { getFieldList[0] = (short)value; }
        }

        public short nodeId
        {
            get { return (short)fieldList[1]; }
            set { getFieldList[1] = (short)value; }
        }





}
