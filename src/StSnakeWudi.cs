/*
 * Stores two short values in a lazily built object array that InitializeStruct first fills with
 * "short". Setters create the array through getFieldList, while getters read it directly.
 */
using PokeSockets;
using UnityEngine;

public class StSnakeWudi : IRemoteStruct
{
        private object[] fieldList;

        //默认构造*******
        public StSnakeWudi(short snakeId, short state)
        {
            // Both setters run, so the array exists and holds real values afterwards.
            this.snakeId = snakeId;
            this.state = state;
        }

        public StSnakeWudi()
        {
        }
       //初始化结构
       public void InitializeStruct()
        { 
			// Calling this again resets both slots to "short".
			fieldList = new object[2];
			this.fieldList [0] = "short";					//snakeId			0
			this.fieldList [1] = "short";					//state			1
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
            get { return (short)fieldList[0]; }
            set { getFieldList[0] = (short)value; }
        }

        public short state
        {
            // state is a short here, unlike the int state in other classes, so only a boxed short
            // can be read back.
            get { return (short)fieldList[1]; }
            set { getFieldList[1] = (short)value; }
        }





}
