/*
 * Stores six short values in a lazily built object array. InitializeStruct first fills each slot
 * with the string "short". Setters build the array through getFieldList, while getters read it
 * directly, so each getter needs a set value in its slot. CreateListValueST always returns null.
 */
using PokeSockets;
using UnityEngine;

public class StSnakeMove : IRemoteStruct
{
        /// <summary>
        /// Null until getFieldList, InitializeStruct or a setter runs.
        /// </summary>
        private object[] fieldList;

        //默认构造*******
        public StSnakeMove(short Id, short headx, short heady, short tailx, short taily, short r)
        {
            // The six assignments create the array and replace every placeholder.
            this.Id = Id;
            this.headx = headx;
            this.heady = heady;
            this.tailx = tailx;
            this.taily = taily;
            this.r = r;
        }

        public StSnakeMove()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Reinitializing sets all six slots back to "short".
			fieldList = new object[6];
			this.fieldList [0] = "short";					//Id			0
			this.fieldList [1] = "short";					//headx			1
			this.fieldList [2] = "short";					//heady			2
			this.fieldList [3] = "short";					//tailx			3
			this.fieldList [4] = "short";					//taily			4
			this.fieldList [5] = "short";					//r			5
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

        public short Id
        {
            // Capital I. The name must be used exactly as written. The slot must hold a boxed
            // short, or the getter throws InvalidCastException.
            get { return (short)fieldList[0]; }
            set { getFieldList[0] = (short)value; }
        }

        public short headx
        {
            // The head and tail coordinates sit in slots 1 to 4, in the order headx, heady, tailx,
            // taily.
            get { return (short)fieldList[1]; }
            set { getFieldList[1] = (short)value; }
        }

        public short heady
        {
            get { return (short)fieldList[2]; }
            set { getFieldList[2] = (short)value; }
        }

        public short tailx
        {
            get { return (short)fieldList[3]; }
            set { getFieldList[3] = (short)value; }
        }

        public short taily
        {
            get { return (short)fieldList[4]; }
            set { getFieldList[4] = (short)value; }
        }

        public short r
        {
            // Last slot, index 5, matching the array length of 6.
            get { return (short)fieldList[5]; }
            set { getFieldList[5] = (short)value; }
        }





}
