/*
 * Stores four short values in a lazily built object array that InitializeStruct first fills with
 * "short". StSnake.CreateListValueST builds empty instances of this class for its nodeList slot.
 * Setters build the array through getFieldList, while getters read it directly.
 */
using PokeSockets;
using UnityEngine;

public class StSnakeNode : IRemoteStruct
{
        private object[] fieldList;

        //默认构造*******
        public StSnakeNode(short snakeId, short Id, short x, short y)
        {
            // The four assignments create the array and fill every slot.
            this.snakeId = snakeId;
            this.Id = Id;
            this.x = x;
            this.y = y;
        }

        public StSnakeNode()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// A node built with the parameterless constructor has no array until this or a setter
			// runs.
			fieldList = new object[4];
			this.fieldList [0] = "short";					//snakeId			0
			this.fieldList [1] = "short";					//Id			1
			this.fieldList [2] = "short";					//x			2
			this.fieldList [3] = "short";					//y			3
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

        public short snakeId
        {
            // The slot must hold a boxed short. The "short" placeholder throws
            // InvalidCastException.
            get { return (short)fieldList[0]; }
            set { getFieldList[0] = (short)value; }
        }

        public short Id
        {
            get { return (short)fieldList[1]; }
            set { getFieldList[1] = (short)value; }
        }

        public short x
        {
            // Same exact-unboxing rule applies to the coordinate slots 2 and 3.
            get { return (short)fieldList[2]; }
            set { getFieldList[2] = (short)value; }
        }

        public short y
        {
            get { return (short)fieldList[3]; }
            set { getFieldList[3] = (short)value; }
        }





}
