/*
 * Stores four short values in a lazily built object array. InitializeStruct first fills each slot
 * with the string "short". Setters build the array through getFieldList, while getters read it
 * directly. CreateListValueST always returns null.
 */
using PokeSockets;
using UnityEngine;

public class StSnakeFood : IRemoteStruct
{
        private object[] fieldList;

        //默认构造*******
        public StSnakeFood(short id, short x, short y, short r)
        {
            // The four assignments create the array and overwrite every placeholder.
            this.id = id;
            this.x = x;
            this.y = y;
            this.r = r;
        }

        public StSnakeFood()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Calling this again resets all four slots to "short", dropping set values.
			fieldList = new object[4];
			this.fieldList [0] = "short";					//id			0
			this.fieldList [1] = "short";					//x			1
			this.fieldList [2] = "short";					//y			2
			this.fieldList [3] = "short";					//r			3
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
            // No list slots, so every index gives null.
            switch (propIdx)
			{
			}
            return null;
        }

        public short id
        {
            // The slot must hold a boxed short. The placeholder string or a boxed int throws
            // InvalidCastException.
            get { return (short)fieldList[0]; }
            set { getFieldList[0] = (short)value; }
        }

        public short x
        {
            // short spans -32768 to 32767. A caller converting 40000 from int to short would store
            // -25536.
            get { return (short)fieldList[1]; }
            set { getFieldList[1] = (short)value; }
        }

        public short y
        {
            get { return (short)fieldList[2]; }
            set { getFieldList[2] = (short)value; }
        }

        public short r
        {
            get { return (short)fieldList[3]; }
            set { getFieldList[3] = (short)value; }
        }





}
